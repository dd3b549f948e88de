/*
 * Bundles one page of entities with a separate total count, both assigned only in the constructor.
 */
using System.Collections.Generic;

namespace ZennoRen.Data {
    public class PagedResult<TEntity> {
        public IEnumerable<TEntity> Items { get; private set; }
        /// <summary>
        /// Supplied by the caller; nothing here ties it to the number of Items.
        /// </summary>
        public int TotalCount { get; private set; }
        
        public PagedResult(IEnumerable<TEntity> items, int totalCount) {
            this.Items = items;
            this.TotalCount = totalCount;
        }
    }
}

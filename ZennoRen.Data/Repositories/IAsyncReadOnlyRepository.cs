using System.Collections.Generic;
using System.Threading.Tasks;

using ZennoRen.Data.Model;

namespace ZennoRen.Data.Repositories {

    /// <summary>
    /// Read only repository of entities with possible local caching.
    /// </summary>
    /// <typeparam name="TEntity">Type of repository entity</typeparam>
    public interface IAsyncReadOnlyRepository<TEntity> where TEntity : IEntity {

        /// <summary>
        /// Total repository count.
        /// </summary>
        /// <returns>count of total items across all pages</returns>
        Task<int> Count();
        
        /// <summary>
        /// Load and retrieve all of the entities in this repository.
        /// </summary>
        /// <returns>entity collection</returns>
        Task<List<TEntity>> RetrieveAll();
    }
    
}

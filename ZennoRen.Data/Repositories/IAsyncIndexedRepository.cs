using System;
using System.Threading.Tasks;

using ZennoRen.Data.Model;

namespace ZennoRen.Data.Repositories {
    
    /// <summary>
    /// Repository of entities which are indexed but with possible local caching.
    /// </summary>
    /// <typeparam name="TEntity">Type of repository entity</typeparam>
    /// <typeparam name="TId">Type of the unique index</typeparam>
    public interface IAsyncIndexedRepository<TEntity, in TId> : IAsyncReadOnlyIndexedRepository<TEntity, TId> where TEntity : IIndexedEntity<TId> {
        
        /// <summary>
        /// Create/add an item, based upon it named index.
        /// </summary>
        /// <param name="item">item to be added</param>
        Task<int> Create(TEntity item);

        /// <summary>
        /// Delete/remove the item specified by the provided identifier.
        /// </summary>
        /// <param name="id">unique index of item to be deleted</param>
        /// <returns>deletion count of matching stored items</returns>
        Task<int> DeleteByIndex(TId id);
        
        /// <summary>
        /// Delete/remove the given item based upon its named index.
        /// </summary>
        /// <param name="item">item to be deleted</param>
        /// <returns>deletion count of matching stored items</returns>
        Task<int> Delete(TEntity item);

        /// <summary>
        /// Update the item in the collection with the object passed in.
        /// </summary>
        /// <param name="item">item to be updated</param>
        /// <returns>update count of matching stored items</returns>
        Task<int> Update(TEntity item);
    }
    
}

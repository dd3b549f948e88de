using System;

using ZennoRen.Data.Model;

namespace ZennoRen.Data.Repositories {
    
    /// <summary>
    /// Repository of entities which are named but with possible local caching.
    /// </summary>
    /// <typeparam name="TEntity">Type of repository entity</typeparam>
    public interface INamedRepository<TEntity> : IReadOnlyNamedRepository<TEntity> where TEntity : INamedEntity {

        /// <summary>
        /// Create/add an item, based upon it named index.
        /// </summary>
        /// <param name="item">item to be added</param>
        int Create(TEntity item);
        
        /// <summary>
        /// Delete/remove the item specified by the provided name.
        /// </summary>
        /// <param name="name">name of item to be deleted</param>
        /// <returns>deletion count of matching stored items</returns>
        int DeleteByName(String name);

        /// <summary>
        /// Delete/remove the given item based upon its named index.
        /// </summary>
        /// <param name="item">item to be deleted</param>
        /// <returns>deletion count of matching stored items</returns>
        int Delete(TEntity item);

        /// <summary>
        /// Update the item in the collection with the object passed in.
        /// </summary>
        /// <param name="item">item to be updated</param>
        /// <returns>update count of matching stored items</returns>
        int Update(TEntity item);
    }
    
}

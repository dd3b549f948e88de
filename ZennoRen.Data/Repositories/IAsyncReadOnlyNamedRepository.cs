using System;
using System.Threading.Tasks;

using ZennoRen.Data.Model;

namespace ZennoRen.Data.Repositories {
    
    /// <summary>
    /// Read only repository of entities which are named but with possible local caching.
    /// </summary>
    /// <typeparam name="TEntity">Type of repository entity</typeparam>
    public interface IAsyncReadOnlyNamedRepository<TEntity> : IAsyncReadOnlyRepository<TEntity> where TEntity : IEntity {

        /// <summary>
        /// Check for the existence of an entity in the repository.
        /// </summary>
        /// <param name="name">unique name</param>
        /// <returns>true if existing in repository</returns>
        Task<bool> ContainsName(String name);

        /// <summary>
        /// Retrieve a specific item based upon the unique name.
        /// </summary>
        /// <param name="name">unique name to be retrieved</param>
        /// <returns>item corresponding to the unique name</returns>
        Task<TEntity> RetrieveByName(String name);

    }
    
}

using System.Collections.Generic;

using ZennoRen.Data.Model;

namespace ZennoRen.Data.Repositories {

    /// <summary>
    /// Read only repository of entities with possible local caching.
    /// </summary>
    /// <typeparam name="TEntity">Type of repository entity</typeparam>
    public interface IReadOnlyRepository<TEntity> where TEntity : IEntity {

        /// <summary>
        /// Total repository count.
        /// </summary>
        /// <returns>count of total items across all pages</returns>
        int Count();
        
        /// <summary>
        /// Load and retrieve all of the entities in this repository.
        /// </summary>
        /// <returns>entity collection</returns>
        List<TEntity> RetrieveAll();
    }
    
}

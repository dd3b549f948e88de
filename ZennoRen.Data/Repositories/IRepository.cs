using ZennoRen.Data.Model;

namespace ZennoRen.Data.Repositories {

    /// <summary>
    /// Repository of entities with possible local caching.
    /// </summary>
    /// <typeparam name="TEntity">Type of repository entity</typeparam>
    public interface IRepository<TEntity> : IReadOnlyRepository<TEntity> where TEntity : IEntity {
        
        /// <summary>
        /// Create/add an item to the repository.
        /// </summary>
        /// <param name="item">item to be added</param>
        /// <returns>creation count</returns>
        int Create(TEntity item);
    }
    
}

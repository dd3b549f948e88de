using System.Threading.Tasks;

using ZennoRen.Data.Model;

namespace ZennoRen.Data.Repositories {
    
    /// <summary>
    /// Read only repository of entities which are named but with possible local caching.
    /// </summary>
    /// <typeparam name="TEntity">Type of repository entity</typeparam>
    /// <typeparam name="TId">Type of the unique index</typeparam>
    public interface IAsyncReadOnlyIndexedRepository<TEntity, in TId> : IAsyncReadOnlyRepository<TEntity> where TEntity : IIndexedEntity<TId> {

        /// <summary>
        /// Check for the existence of an entity in the repository.
        /// </summary>
        /// <param name="id">unique id</param>
        /// <returns>true if existing in repository</returns>
        Task<bool> ContainsIndex(TId id);

        /// <summary>
        /// Retrieve a specific item based upon the unique identifier.
        /// </summary>
        /// <param name="id">unique id to be retrieved</param>
        /// <returns>item corresponding to the unique id</returns>
        Task<TEntity> RetrieveByIndex(TId id);
    }
    
}

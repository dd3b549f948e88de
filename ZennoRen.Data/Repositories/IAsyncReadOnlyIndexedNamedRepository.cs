using ZennoRen.Data.Model;

namespace ZennoRen.Data.Repositories {

    /// <summary>
    /// Read only repository of entities which are both indexed and named but with possible local caching.
    /// </summary>
    /// <typeparam name="TEntity">Type of repository entity</typeparam>
    /// <typeparam name="TId">Type of the unique index</typeparam>
    public interface IAsyncReadOnlyIndexedNamedRepository<TEntity, TId> : IAsyncReadOnlyIndexedRepository<TEntity, TId>, IAsyncReadOnlyNamedRepository<TEntity> where TEntity : IIndexedNamedEntity<TId> {
    }

}

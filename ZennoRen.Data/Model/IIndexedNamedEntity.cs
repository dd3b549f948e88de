namespace ZennoRen.Data.Model {

    /// <summary>
    /// Interface for entities which must have unique indexes and names enforced by their repository.
    /// </summary>
    /// <typeparam name="TId">Type of the unique index</typeparam>
    public interface IIndexedNamedEntity<TId> : IIndexedEntity<TId>, INamedEntity {
    }

}

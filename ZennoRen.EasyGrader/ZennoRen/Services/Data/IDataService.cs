namespace ZennoRen.Services.Data
{
    /// <summary>
    /// Storage of entities of one type, keyed by an index of type TId.
    /// </summary>
    public interface IDataService<TId, TEntity>
    {
    }
}

namespace ZennoRen.Data.Model {

    /// <summary>
    /// Marker for every entity that a repository stores.
    /// </summary>
    public interface IEntity {
    }

}

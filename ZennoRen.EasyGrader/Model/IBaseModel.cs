namespace ZennoRen.EasyGrader.Model
{
    /// <summary>
    /// Contract for stored models that are identified by a single integer key.
    /// </summary>
    public interface IBaseModel
    {
        /// <summary>
        /// The unique identifier for the implementing model
        /// </summary>
        int Id { get; set; }
    }
}

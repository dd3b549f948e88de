namespace ZennoRen.Services.Resource
{
    /// <summary>
    /// Reads and replaces application resources by key.
    /// </summary>
    public interface IResourceService
    {
        object GetValue(string key);

        void SetValue(string key, object value);
    }
}

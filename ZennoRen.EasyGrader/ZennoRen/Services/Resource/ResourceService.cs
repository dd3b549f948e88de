using Xamarin.Forms;

namespace ZennoRen.Services.Resource
{
    /// <summary>
    /// Resources of one dictionary and its merged dictionaries; a value set here replaces the
    /// merged one, and views that use it as a dynamic resource follow.
    /// </summary>
    public class ResourceService : IResourceService
    {
        private readonly ResourceDictionary mResources;

        public ResourceService(ResourceDictionary resources)
        {
            mResources = resources;
        }

        public object GetValue(string key) => mResources.TryGetValue(key, out object value) ? value : null;

        public void SetValue(string key, object value) => mResources[key] = value;
    }
}

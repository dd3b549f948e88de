using System.IO;
using System.Reflection;

namespace ZennoRen.Services.ApplicationConfiguration
{
    /// <summary>
    /// Gives a configuration file shipped as an embedded resource of an assembly.
    /// </summary>
    public class ResourceConfigurationFileProvider : IConfigurationFileProvider
    {
        private readonly Assembly mAssembly;
        private readonly string mResourceName;

        public ResourceConfigurationFileProvider(Assembly assembly, string resourceName)
        {
            mAssembly = assembly;
            mResourceName = resourceName;
        }

        public Stream OpenConfigurationFile() => mAssembly.GetManifestResourceStream(mResourceName);
    }
}

using System.IO;

namespace ZennoRen.Services.ApplicationConfiguration
{
    /// <summary>
    /// Gives the platform's application configuration file.
    /// </summary>
    public interface IConfigurationFileProvider
    {
        Stream OpenConfigurationFile();
    }
}

/*
 * Contract for an ad service that exposes its mode and configuration and looks up ad unit IDs.
 */
namespace ZennoRen.Advertising
{
    public interface IAdService
    {
        AdvertisingMode AdvertisingMode { get; }
        AdConfiguration Configuration { get; }
        /// <summary>
        /// The public setter lets any caller change this flag.
        /// </summary>
        bool IsInitialized { get; set; }
        string GetAdUnitId(string adIndex);
    }
}

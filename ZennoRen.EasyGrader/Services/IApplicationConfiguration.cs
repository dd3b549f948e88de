/*
 * Exposes read-only configuration strings: App Center keys for iOS, Android and UWP, an App Center
 * log level, advertising ids and a Syncfusion license.
 */
using ZennoRen.Advertising;

namespace ZennoRen.EasyGrader.Services
{
    public interface IApplicationConfiguration : IAdConfigProvider
    {
        string AppCenterKeyForIOS { get; }

        string AppCenterKeyForAndroid { get; }

        string AppCenterKeyForUwp { get; }

        string AppCenterLogLevel { get; }

        string AdvertisingAppId { get; }

        string AdvertisingDeviceId { get; }

        /// <summary>
        /// Holds a default banner id, with separate ones below for calculator, chart and settings.
        /// </summary>
        string AdvertisingDefaultBannerId { get; }

        string AdvertisingCalculatorBannerId { get; }

        string AdvertisingChartBannerId { get; }

        string AdvertisingSettingsBannerId { get; }

        string SyncfusionLicense { get; }
    }
}

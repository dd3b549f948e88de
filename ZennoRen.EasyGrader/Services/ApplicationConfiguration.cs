using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using ZennoRen.Advertising;
using ZennoRen.Services.ApplicationConfiguration;

namespace ZennoRen.EasyGrader.Services
{
    /// <summary>
    /// The application's settings, read once from the configuration file that the platform gives;
    /// a setting missing from the file is empty.
    /// </summary>
    public class ApplicationConfiguration : IApplicationConfiguration
    {
        private readonly XElement mSettings;

        public ApplicationConfiguration(IConfigurationFileProvider provider)
        {
            using (Stream file = provider.OpenConfigurationFile())
            {
                mSettings = XDocument.Load(file).Root;
            }
        }

        public string AppCenterKeyForIOS => Read(nameof(AppCenterKeyForIOS));

        public string AppCenterKeyForAndroid => Read(nameof(AppCenterKeyForAndroid));

        public string AppCenterKeyForUwp => Read(nameof(AppCenterKeyForUwp));

        public string AppCenterLogLevel => Read(nameof(AppCenterLogLevel));

        public string AdvertisingAppId => Read(nameof(AdvertisingAppId));

        public string AdvertisingDeviceId => Read(nameof(AdvertisingDeviceId));

        public string AdvertisingDefaultBannerId => Read(nameof(AdvertisingDefaultBannerId));

        public string AdvertisingCalculatorBannerId => Read(nameof(AdvertisingCalculatorBannerId));

        public string AdvertisingChartBannerId => Read(nameof(AdvertisingChartBannerId));

        public string AdvertisingSettingsBannerId => Read(nameof(AdvertisingSettingsBannerId));

        public string SyncfusionLicense => Read(nameof(SyncfusionLicense));

        /// <summary>
        /// The banners' ad units, keyed by the names that the pages' banners use; the device id,
        /// when set, makes this device a test device.
        /// </summary>
        public AdConfiguration GetAdvertisingConfiguration()
        {
            var adUnits = new Dictionary<string, string>
            {
                { "Default", AdvertisingDefaultBannerId },
                { "Calculator", AdvertisingCalculatorBannerId },
                { "Chart", AdvertisingChartBannerId },
                { "Settings", AdvertisingSettingsBannerId }
            };
            var deviceIds = new List<string>();
            if (!string.IsNullOrEmpty(AdvertisingDeviceId))
            {
                deviceIds.Add(AdvertisingDeviceId);
            }

            return new AdConfiguration(AdvertisingAppId, adUnits, deviceIds);
        }

        private string Read(string name) => mSettings.Element(name)?.Value ?? string.Empty;
    }
}

/*
 * Common base for ad services. It holds the configuration, the logger and the advertising mode,
 * and decides the mode once at construction by checking the configuration with the supplied
 * ProviderFilter. Both constructors set LogManager and Configuration before calling Initialize,
 * which reads Configuration. GetAdUnitId maps a unit name to its id.
 */
using Microsoft.Extensions.Logging;

namespace ZennoRen.Advertising
{
    public abstract class AdServiceBase : IAdService
    {
        protected ILogger LogManager { get; private set; }

        public AdConfiguration Configuration { get; }

        public bool IsInitialized { get; set; }

        public AdvertisingMode AdvertisingMode { get; protected set; }

        public AdServiceBase(IAdConfigProvider configProvider, ProviderFilter filter, ILogger logService)
        {
            LogManager = logService;
            Configuration = configProvider.GetAdvertisingConfiguration();
            Initialize(filter);
        }

        public AdServiceBase(AdConfiguration configuration, ProviderFilter filter, ILogger logService)
        {
            LogManager = logService;
            Configuration = configuration;
            Initialize(filter);
        }

        /// <summary>
        /// Mode is decided once at construction: a valid setup with any non-empty device id gives
        /// Test, otherwise Production; an invalid one gives Disabled.
        /// </summary>
        private void Initialize(ProviderFilter filter)
        {
            // IsInitialized starts out false here, and the derived service sets it once its SDK
            // has started.
            IsInitialized = false;

            if (filter.Validate(Configuration))
            {
                AdvertisingMode = Configuration.HasTestDevices
                            ? AdvertisingMode.Test
                            : AdvertisingMode.Production;
            }
            else
            {
                AdvertisingMode = AdvertisingMode.Disabled;
            }
        }

        public string GetAdUnitId(string adIndex)
        {
            // The lookup is exact and case-sensitive, and a missing name throws
            // AdvertisingException instead of returning null.
            if (Configuration.AdUnits.TryGetValue(adIndex, out string id))
            {
                return id;
            }

            throw new AdvertisingException($"The AdType '{adIndex}' is not implemented");
        }
    }
}

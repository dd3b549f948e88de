/*
 * Creates the app's shared services and registers them with the Xamarin.Forms DependencyService,
 * leaving platform setup to subclasses. A subclass calls Initialize first, which creates the
 * logger and then runs InitializePlatform. Start then registers the shared services, then the
 * platform services, and finally applies the Syncfusion license from the loaded configuration.
 * Whatever ConfigFileProvider holds when Start runs is what the configuration object receives.
 * SetLocalizationService applies the device culture on iOS and Android only.
 */
using System;
using System.Globalization;

using ZennoRen.EasyGrader.DataAccess.SqliteNetPcl;
using ZennoRen.EasyGrader.Resources;
using ZennoRen.EasyGrader.Services;
using ZennoRen.Services.ApplicationConfiguration;
using ZennoRen.Services.Analytics;
using ZennoRen.Services.Display;
using ZennoRen.Services.Font;
using ZennoRen.Services.Localization;
using ZennoRen.Services.Resource;
using ZennoRen.Services.Settings;
using ZennoRen.Services.Theme;

using Microsoft.Extensions.Logging;

using Syncfusion.Licensing;

using Xamarin.Essentials;

using Xamarin.Forms;

namespace ZennoRen.EasyGrader
{
    public abstract class ApplicationServiceBuilder
    {
        protected IConfigurationFileProvider ConfigFileProvider;

        protected IApplicationConfiguration AppConfig;

        protected ILogger LoggingService;

        protected abstract void InitializePlatform();

        protected abstract void RegisterPlatformServices();
        

        /// <summary>
        /// Returns true in every case; a null or empty license key just skips registration.
        /// </summary>
        public bool Start()
        {
            RegisterServices();

            // This runs after RegisterServices, so AppConfig is already set when the license is
            // read below.
            RegisterPlatformServices();

            string SyncfusionLicense = AppConfig.SyncfusionLicense;

            if( !string.IsNullOrEmpty( SyncfusionLicense ) )
            {
                Syncfusion.Licensing.SyncfusionLicenseProvider.RegisterLicense( SyncfusionLicense );
            }

            return true;
        }

        protected void Initialize()
        {
            // RegisterServices later registers this same instance as ILogger, so Initialize has to
            // run before Start or that registration receives null.
            LoggingService = new ZennoRen.EasyGrader.Services.LoggingService();
            
            InitializePlatform();
        }

        private void RegisterServices() 
        { 
            IResourceService primaryResource   = new ResourceService( Application.Current.Resources );
            // One settings object serves as both ISettingsService and IThemeSettingsService and is
            // passed to GradeService and ThemeService, so they all share its state.
            ZennoRen.EasyGrader.Services.ISettingsService primarySettings = new SettingsService();
            AppConfig                          = new ZennoRen.EasyGrader.Services.ApplicationConfiguration( ConfigFileProvider );
            IAnalyticsWrapper analyticsWrapper = new AnalyticsWrapper( AppConfig ); 
            // The database file is EasyGrader.db3 in LocalApplicationData, and this one instance
            // is both registered and handed to GradeService.
            GradeScaleDataService gradeData    = new GradeScaleDataService(new LocalDataSource(new Database(BasePath, LocalDatabaseFileName)));
            
            // Singletons
            DependencyService.RegisterSingleton<IAnalyticsService>(new AnalyticsService( analyticsWrapper ) );
            DependencyService.RegisterSingleton<IGradeScaleDataService>( gradeData );
            // GradeService is registered by its concrete type, so callers resolve it with
            // Get<GradeService>.
            DependencyService.RegisterSingleton<GradeService>(new GradeService(gradeData, primarySettings));
            DependencyService.RegisterSingleton<ZennoRen.EasyGrader.Services.ISettingsService>( primarySettings );
            DependencyService.RegisterSingleton<IThemeSettingsService>( primarySettings );
            DependencyService.RegisterSingleton<IThemeService>( new ThemeService( primarySettings, primaryResource ) );
            DependencyService.RegisterSingleton<IFontService>( new FontService( primaryResource ) );
            // Width, height and density are read once here and passed in as fixed values.
            DependencyService.RegisterSingleton<IDisplayService>( new DisplayService( DeviceDisplay.MainDisplayInfo.Width, DeviceDisplay.MainDisplayInfo.Height, DeviceDisplay.MainDisplayInfo.Density ) );
            DependencyService.RegisterSingleton<ILogger>( LoggingService );
        }

        private readonly string BasePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        private readonly string LocalDatabaseFileName = "EasyGrader.db3";

        /// <summary>
        /// On other platforms, or when no ILocalizationService is registered, nothing changes;
        /// otherwise the same culture drives AppResources lookups and SetLocale.
        /// </summary>
        protected static void SetLocalizationService()
        {
            if( Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android )
            {
                ILocalizationService LocalizationService = DependencyService.Get<ILocalizationService>();

                if (LocalizationService != null )
                {
                    //  Set UICulture.
                    CultureInfo Ci = LocalizationService.GetCurrentCultureInfo();
                    AppResources.Culture = Ci;

                    LocalizationService.SetLocale( Ci );
                }
            }
        }

    }
}

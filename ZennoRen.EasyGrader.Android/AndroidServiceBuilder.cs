using Android.Content;
using Xamarin.Forms;
using ZennoRen.Advertising;
using ZennoRen.Services.ApplicationConfiguration;

namespace ZennoRen.EasyGrader.Droid
{
    /// <summary>
    /// Builds the app's services on Android: the configuration shipped with the app, Google's
    /// ads, and the device's language.
    /// </summary>
    public class AndroidServiceBuilder : ApplicationServiceBuilder
    {
        private readonly Context mContext;

        public AndroidServiceBuilder(Context context)
        {
            mContext = context;
            Initialize();
        }

        protected override void InitializePlatform()
        {
            ConfigFileProvider = new ResourceConfigurationFileProvider(typeof(App).Assembly, "ZennoRen.EasyGrader.ApplicationConfiguration.xml");
        }

        protected override void RegisterPlatformServices()
        {
            DependencyService.RegisterSingleton<IAdService>(new AdvertisingService(mContext, AppConfig, LoggingService));
            SetLocalizationService();
        }
    }
}

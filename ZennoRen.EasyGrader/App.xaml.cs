/*
 * Application root: the constructor sets up localization with English as the starting culture,
 * loads the XAML, runs the service builder, resolves analytics, applies the stored theme and
 * chooses the first page. iOS and Android get a Shell, and other platforms get a single main page.
 * The lifecycle overrides pass start, sleep and resume events to analytics. The theme helpers turn
 * the saved theme name into an OSAppTheme.
 */
using Xamarin.Forms.PlatformConfiguration.WindowsSpecific;
using System;
using System.Globalization;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;
using Application = Xamarin.Forms.Application;

using ZennoRen.EasyGrader.Resources;
using ZennoRen.Services.Settings;
using ZennoRen.Services.Theme;
using ZennoRen.Services.Analytics;

namespace ZennoRen.EasyGrader
{
    public partial class App : Application
    {
        public IAnalyticsService AnalyticsManager { get; private set; }

        public App(ApplicationServiceBuilder startup)
        {
            On<Windows>().SetImageDirectory("Assets");

            //Localization Support
            LocalizationResourceManager.Current.PropertyChanged += (sender, e) =>
                                                                    {
                                                                        AppResources.Culture = LocalizationResourceManager.Current.CurrentCulture;
                                                                    };
            LocalizationResourceManager.Current.Init(AppResources.ResourceManager);
            LocalizationResourceManager.Current.CurrentCulture = new CultureInfo("en"); //default culture is set to "english"

            InitializeComponent();

            // Configure services
            startup.Start();

            AnalyticsManager = DependencyService.Resolve<IAnalyticsService>();

            // Errors while applying the theme or building the first page are logged instead of
            // thrown, and MainPage is then left unassigned.
            try
            {
                UpdateTheme();

                if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
                {
                    MainPage = new AppShell();
                }
                else
                {
                    MainPage = new View.MainPage();
                }
            }
            catch (Exception e)
            {
                AnalyticsManager.LogApplicationError(e, "Something unexpected happened.");
            }
        }

#region EnterpriseLifeCycle
        /// <summary>
        /// Each lifecycle override only forwards its event to the analytics service resolved in the
        /// constructor.
        /// </summary>
        protected override void OnStart()
        {
            AnalyticsManager.LogStart();
        }

        protected override void OnSleep()
        {
            AnalyticsManager.LogSleep();
        }

        protected override void OnResume()
        {
            AnalyticsManager.LogResume();
        }
#endregion
#region Theme
        /// <summary>
        /// Reads the saved theme name, converts it to a ThemeType and applies it through the
        /// overload below.
        /// </summary>
        public static void UpdateTheme()
        {
            string themeName = DependencyService.Resolve<IThemeSettingsService>().SelectedThemeName;
            ThemeType theme = DependencyService.Resolve<IThemeService>().GetThemeType(themeName);
            UpdateTheme(theme);
        }

        public static void UpdateTheme(ThemeType newTheme)
        {
            switch(newTheme)
            {
                case ThemeType.Dark:
                    Current.UserAppTheme = OSAppTheme.Dark;
                    return;
                case ThemeType.White:
                    Current.UserAppTheme = OSAppTheme.Light;
                    return;
                // Any ThemeType that is not Dark or White ends up here, so the app follows the
                // system theme.
                default:
                case ThemeType.Default:
                    Current.UserAppTheme = OSAppTheme.Unspecified;
                    return;
            }
        }
#endregion
    }
}

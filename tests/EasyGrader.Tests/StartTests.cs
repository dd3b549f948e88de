/*
 * Checks what the app sets up when started as PhoneApp starts it: the main page, localized text
 * and the services registered with DependencyService. It also checks the analytics events printed
 * for start, sleep and resume, that a saved theme applies after a restart, and that a platform
 * other than Android gets a tabbed MainPage.
 */
using System.Linq;
using Microsoft.Extensions.Logging;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Xunit;
using ZennoRen.Advertising;
using ZennoRen.EasyGrader;
using ZennoRen.EasyGrader.Droid;
using ZennoRen.EasyGrader.Services;
using ZennoRen.Services.Analytics;
using ZennoRen.Services.Display;
using ZennoRen.Services.Font;
using ZennoRen.Services.Settings;
using ZennoRen.Services.Theme;

namespace EasyGrader.Tests
{
    public class StartTests
    {
        [Fact]
        public void AppStartsOnTheShellWithItsServices()
        {
            using var output = new ConsoleOutput();
            using var phone = new PhoneApp();

            Assert.IsType<AppShell>(phone.App.MainPage);
            // The calculator page comes first, with a total of 10 by default.
            Assert.Equal(new[] { "Grade Calculator", "Total Questions", "10" }, phone.Screen.Take(3));
            Assert.Equal("Grade Calculator", LocalizationResourceManager.Current["Calculator_Title"]);
            Assert.NotNull(DependencyService.Resolve<IGradeScaleDataService>());
            Assert.NotNull(DependencyService.Resolve<GradeService>());
            Assert.NotNull(DependencyService.Resolve<ISettingsService>());
            Assert.NotNull(DependencyService.Resolve<IThemeSettingsService>());
            Assert.NotNull(DependencyService.Resolve<IThemeService>());
            Assert.NotNull(DependencyService.Resolve<IFontService>());
            Assert.NotNull(DependencyService.Resolve<IDisplayService>());
            Assert.NotNull(DependencyService.Resolve<ILogger>());
            // The Android builder starts advertising in Production mode.
            Assert.Equal(AdvertisingMode.Production, DependencyService.Resolve<IAdService>().AdvertisingMode);
            Assert.NotNull(DependencyService.Resolve<IAnalyticsService>());

            phone.App.SendSleep();
            phone.App.SendResume();
            // Sleep and resume each add one event after Start, in call order.
            Assert.Equal(new[] { "App Center: event Start", "App Center: event Sleep", "App Center: event Resume" },
                output.Lines.Where(line => line.StartsWith("App Center: event")));
        }

        [Fact]
        public void SavedThemeIsTheAppsTheme()
        {
            using var phone = new PhoneApp();
            // The theme is written through a separate SettingsService and read by the restarted
            // app.
            new SettingsService().SelectedThemeName = "Dark";

            using PhoneApp restarted = phone.Restart();

            Assert.Equal(OSAppTheme.Dark, restarted.App.UserAppTheme);
        }

        [Fact]
        public void OtherPlatformsShowThePagesAsTabs()
        {
            using var phone = new PhoneApp(Device.UWP);

            var tabs = Assert.IsType<ZennoRen.EasyGrader.View.MainPage>(phone.App.MainPage);
            // The tabbed page holds four children.
            Assert.Equal(4, tabs.Children.Count);
        }
    }
}

/*
 * Checks the app's shell: the About page, the menu links, text sizes that change with the layout,
 * and the ad banner at the bottom of each page. Links are checked through the lines starting with
 * Open: that ConsoleOutput captures from the console.
 */
using System.Linq;
using Xamarin.Forms;
using Xunit;
using ZennoRen.EasyGrader.ViewModel;

namespace EasyGrader.Tests
{
    public class ShellTests
    {
        [Fact]
        public void AboutShowsTheVersionAndOpensThePublishersSite()
        {
            using var output = new ConsoleOutput();
            using var phone = new PhoneApp();

            var screen = phone.ShowTab("About").ToList();
            Assert.Equal("About", screen[0]);
            Assert.Equal(typeof(ZennoRen.EasyGrader.App).Assembly.GetName().Version.ToString(), screen[screen.IndexOf("Version:") + 1]);
            // The About page's link button has empty text, which is how it is found.
            phone.Button(string.Empty).SendClicked();

            Assert.Equal("Open: https://www.examplesoftware.example", output.Lines.Last());
        }

        [Fact]
        public void InfoAndPrivacyOpenTheirPages()
        {
            using var output = new ConsoleOutput();
            using var phone = new PhoneApp();

            // Each menu item prints one Open line, Info first and then Privacy.
            Phone.Phone.SelectMenuItem(phone.Shell, "Info");
            Phone.Phone.SelectMenuItem(phone.Shell, "Privacy");

            Assert.Equal(new[] { "Open: https://www.vendor.example/products/easy-grader/", "Open: https://www.vendor.example/products/easy-grader/privacy/" },
                output.Lines.Where(line => line.StartsWith("Open:")));
        }

        [Fact]
        public void TextSizesFollowTheLayout()
        {
            using var phone = new PhoneApp();
            var header = phone.View<Label>(label => label.Text == "Total Questions");
            Assert.Equal(18d, Application.Current.Resources["LabelBodyFontSize"]);
            // The header starts 4 above the body size of 18.
            Assert.Equal(22d, header.FontSize);

            // Shell lays out no view of its own, so its LayoutChanged comes from the platform only.
            var shellViewModel = (IMainPageViewModel)phone.Shell.BindingContext;
            // An 800 by 1280 layout raises the body size to 20, and the header follows to 24.
            shellViewModel.LayoutChanged(800, 1280);
            Assert.Equal(20d, Application.Current.Resources["LabelBodyFontSize"]);
            Assert.Equal(24d, header.FontSize);
        }

        [Fact]
        public void EachPagesBannerCarriesItsOwnUnit()
        {
            using var phone = new PhoneApp();
            const string unit = "Banner ca-app-pub-1234567890123456/100000000";

            // Each page's banner is the last screen line; the units differ only in the final
            // digit, 1 for the calculator, 2 for the chart and 3 for settings.
            Assert.Equal(unit + "1", phone.Screen.Last());
            Assert.Equal(unit + "2", phone.ShowTab("Chart").Last());
            Assert.Equal(unit + "3", phone.ShowTab("Settings").Last());
        }
    }
}

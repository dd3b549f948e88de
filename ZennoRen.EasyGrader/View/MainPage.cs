using Xamarin.Forms;

namespace ZennoRen.EasyGrader.View
{
    /// <summary>
    /// The main page on platforms other than iOS and Android: the app's pages as tabs.
    /// </summary>
    public class MainPage : TabbedPage
    {
        public MainPage()
        {
            Children.Add(new CalculatorPage());
            Children.Add(new ChartPage());
            Children.Add(new SettingsPage());
            Children.Add(new AboutPage());
        }
    }
}

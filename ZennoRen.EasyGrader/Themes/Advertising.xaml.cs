using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZennoRen.EasyGrader.Themes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Advertising : ResourceDictionary
    {
        public Advertising()
        {
            // Fills this dictionary from Advertising.xaml, which holds the style of the page banners.
            InitializeComponent();
        }
    }
}

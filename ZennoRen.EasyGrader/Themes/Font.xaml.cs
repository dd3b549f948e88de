/*
 * Code-behind for a second XAML resource dictionary, also compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZennoRen.EasyGrader.Themes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Font : ResourceDictionary
    {
        public Font()
        {
            // Adds the entries declared in the matching XAML to this dictionary.
            InitializeComponent();
        }
    }
}

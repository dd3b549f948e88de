/*
 * Code-behind for a resource dictionary whose entries are defined in XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZennoRen.EasyGrader.Themes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Colors : ResourceDictionary
    {
        public Colors()
        {
            // Fills this dictionary with the XAML-declared entries.
            InitializeComponent();
        }
    }
}

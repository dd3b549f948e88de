/*
 * Code-behind for a XAML-defined resource dictionary whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZennoRen.EasyGrader.Themes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Styles : ResourceDictionary
    {
        public Styles()
        {
            // Fills this dictionary with the entries declared in its XAML.
            InitializeComponent();
        }
    }
}

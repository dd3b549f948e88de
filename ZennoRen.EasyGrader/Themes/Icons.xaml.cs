/*
 * Defines a resource dictionary compiled at build time from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZennoRen.EasyGrader.Themes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IconDictionary : ResourceDictionary
    {
        public IconDictionary()
        {
            // Loads the XAML-declared resources; without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}

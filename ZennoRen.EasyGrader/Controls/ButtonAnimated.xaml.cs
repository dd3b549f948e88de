/*
 * Button subclass whose markup comes from its paired XAML, compiled ahead of time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZennoRen.EasyGrader.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ButtonAnimated : Button
    {
        public ButtonAnimated()
        {
            // Builds the content declared in that XAML.
            InitializeComponent();
        }
    }
}

/*
 * ContentView whose layout comes from its paired XAML, compiled ahead of time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZennoRen.EasyGrader.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FlyoutFooter : ContentView
    {
        public FlyoutFooter()
        {
            // Builds the child views declared in that XAML.
            InitializeComponent();
        }
    }
}

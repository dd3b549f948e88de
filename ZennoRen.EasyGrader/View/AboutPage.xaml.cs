using ZennoRen.EasyGrader.ViewModel;
using Xamarin.Forms;

namespace ZennoRen.EasyGrader.View
{
    //The below must be enabled for compiled bindings in XAML
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            InitializeComponent();

            // Must be an AboutPageViewModel, the type the XAML's compiled bindings assume.
            BindingContext = new AboutPageViewModel();
        }
    }
}

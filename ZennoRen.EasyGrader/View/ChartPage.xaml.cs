/*
 * Shows the grade chart page by making a ChartPageViewModel its binding context, loading the XAML,
 * then binding the title, grade list, total-question box and preset buttons to that view model in
 * code.
 */
using ZennoRen.EasyGrader.Model;
using ZennoRen.EasyGrader.ViewModel;
using Syncfusion.SfNumericUpDown.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZennoRen.EasyGrader.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChartPage : ContentPage
    {       
        public ChartPage()
        {
            BindingContext = new ChartPageViewModel();
            InitializeComponent();
            // Must run after InitializeComponent, because the named controls it binds are only
            // created there.
            BindChart();
        }

        private void BindChart()
        {
            this.SetBinding(TitleProperty, nameof(ChartPageViewModel.Title));
            ChartDataArea.SetBinding(ListView.ItemsSourceProperty, "Grades.Grades");
            ChartDataArea.ItemTemplate = CreateGradeItemTemplate();
            // TwoWay lets edits in the box write back to the total question count.
            TotalEntry.SetBinding(SfNumericUpDown.ValueProperty, "Grades.TotalQuestionCount", BindingMode.TwoWay);

            // Only direct Button children of a layout get the command; any other content is left
            // unbound.
            if (TotalQuestionPresetArea.Content is Layout<Xamarin.Forms.View> presets)
            {
                foreach (var child in presets.Children)
                {
                    if (child is Button preset)
                        preset.SetBinding(Button.CommandProperty, nameof(ChartPageViewModel.SetTotal));
                }
            }
        }
    }
}

/*
 * Binds this calculator page's title and numeric entries to the binding context; the correct and
 * incorrect counts are edited two-way, and the total question count, also edited two-way, sets the
 * maximum of both.
 */
using Syncfusion.SfNumericUpDown.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZennoRen.EasyGrader.View
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class CalculatorPage : ContentPage
  {
    #region ConstructorsAndDestructors

    #endregion

    #region InitializationMethods

    public CalculatorPage()
    {
      InitializeComponent();
      // Must follow InitializeComponent, because the named entries exist only after the XAML
      // loads.
      BindCalculator();
    }

    private void BindCalculator()
    {
      this.SetBinding(TitleProperty, "Title");

      // Maximum binds one-way, so editing the total in TotalEntry changes this entry's upper
      // limit.
      CorrectEntry.SetBinding(SfNumericUpDown.MaximumProperty, "Grade.TotalQuestionCount");
      CorrectEntry.SetBinding(SfNumericUpDown.ValueProperty, "Grade.CorrectAnswerCount", BindingMode.TwoWay);

      IncorrectEntry.SetBinding(SfNumericUpDown.MaximumProperty, "Grade.TotalQuestionCount");
      IncorrectEntry.SetBinding(SfNumericUpDown.ValueProperty, "Grade.IncorrectAnswerCount", BindingMode.TwoWay);

      TotalEntry.SetBinding(SfNumericUpDown.ValueProperty, "Grade.TotalQuestionCount", BindingMode.TwoWay);
    }

    #endregion
  }
}

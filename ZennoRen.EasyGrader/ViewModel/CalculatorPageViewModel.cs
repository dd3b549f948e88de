using System.ComponentModel;
using Xamarin.Forms;
using ZennoRen.Commands;
using ZennoRen.EasyGrader.Model;
using ZennoRen.EasyGrader.Resources;
using ZennoRen.EasyGrader.Services;

namespace ZennoRen.EasyGrader.ViewModel
{
    /// <summary>
    /// Grades the counts on the selected scale; the last counts are kept in the settings.
    /// </summary>
    public class CalculatorPageViewModel : BindableBase, ICalculatorPageViewModel, IShowable
    {
        private readonly GradeService mGradeService = DependencyService.Resolve<GradeService>();
        private readonly ISettingsService mSettings = DependencyService.Resolve<ISettingsService>();

        public CalculatorPageViewModel()
        {
            Grade = new Grade(mGradeService.GetSelectedScale());
            Grade.TotalQuestionCount = mSettings.TotalQuestionCount;
            Grade.CorrectAnswerCount = mSettings.CorrectAnswerCount;
            Grade.PropertyChanged += Grade_PropertyChanged;
            SetTotal = new DelegateCommand<string>(total => Grade.TotalQuestionCount = int.Parse(total));
        }

        public string Title => AppResources.Calculator_Title;

        public Grade Grade { get; }

        public DelegateCommand<string> SetTotal { get; set; }

        /// <summary>
        /// Takes the selected scale again, as it may have changed in the settings.
        /// </summary>
        public void OnShow() => Grade.ChangeScale(mGradeService.GetSelectedScale());

        public void OnHide()
        {
        }

        private void Grade_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            mSettings.TotalQuestionCount = Grade.TotalQuestionCount;
            mSettings.CorrectAnswerCount = Grade.CorrectAnswerCount;
        }
    }
}

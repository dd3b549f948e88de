using Xamarin.Forms;
using ZennoRen.Commands;
using ZennoRen.EasyGrader.Model;
using ZennoRen.EasyGrader.Resources;
using ZennoRen.EasyGrader.Services;

namespace ZennoRen.EasyGrader.ViewModel
{
    /// <summary>
    /// Every result for a total, graded on the selected scale.
    /// </summary>
    public class ChartPageViewModel : BindableBase, IChartPageViewModel, IShowable
    {
        private readonly GradeService mGradeService = DependencyService.Resolve<GradeService>();

        public ChartPageViewModel()
        {
            Grades = new GradeChart(mGradeService.GetSelectedScale());
            SetTotal = new DelegateCommand<string>(total => Grades.TotalQuestionCount = int.Parse(total));
        }

        public string Title => AppResources.Chart_Title;

        public GradeChart Grades { get; }

        public DelegateCommand<string> SetTotal { get; }

        /// <summary>
        /// Takes the selected scale again, as it may have changed in the settings.
        /// </summary>
        public void OnShow() => Grades.ChangeScale(mGradeService.GetSelectedScale());

        public void OnHide()
        {
        }
    }
}

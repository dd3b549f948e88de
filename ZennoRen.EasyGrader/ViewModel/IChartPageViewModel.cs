using ZennoRen.Commands;
using ZennoRen.Mvvm.ViewModel;
using ZennoRen.EasyGrader.Model;

namespace ZennoRen.EasyGrader.ViewModel
{
    /// <summary>
    /// Chart page contract: exposes grades for every possible score and a total command.
    /// </summary>
    public interface IChartPageViewModel : IPageViewModel
    {
        /// <summary>
        /// Gets the Grades.
        /// </summary>
        GradeChart Grades { get; }

        /// <summary>
        /// Gets the <see cref="DelegateCommand"/> that handles setting the total value.
        /// </summary>
        DelegateCommand<string> SetTotal { get; }
    }
}

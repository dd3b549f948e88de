using ZennoRen.Commands;
using ZennoRen.Mvvm.ViewModel;
using ZennoRen.EasyGrader.Model;

namespace ZennoRen.EasyGrader.ViewModel
{
    /// <summary>
    /// Calculator page contract: exposes the computed grade and a command to change the total.
    /// </summary>
    public interface ICalculatorPageViewModel : IPageViewModel
    {
        /// <summary>
        /// Gets the grade information.
        /// </summary>
        Grade Grade { get; }

        /// <summary>
        /// Gets or sets the <see cref="DelegateCommand"/> that handles setting the total value.
        /// </summary>
        DelegateCommand<string> SetTotal { get; set; }
    }
}

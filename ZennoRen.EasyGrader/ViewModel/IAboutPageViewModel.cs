using ZennoRen.Mvvm.ViewModel;

namespace ZennoRen.EasyGrader.ViewModel
{
    /// <summary>
    /// Read-only application details for the about page.
    /// </summary>
    public interface IAboutPageViewModel : IPageViewModel
    {
        /// <summary>
        /// Gets the application name.
        /// </summary>
        string AppName { get; }

        /// <summary>
        /// Gets the application description.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the application version.
        /// </summary>
        string AppVersion { get; }
    }
}

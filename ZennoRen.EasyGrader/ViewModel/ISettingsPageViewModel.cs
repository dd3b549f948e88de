using System.Collections.ObjectModel;
using ZennoRen.Commands;

namespace ZennoRen.EasyGrader.ViewModel
{
    /// <summary>
    /// Settings page contract; unlike the other page contracts it does not extend IPageViewModel.
    /// </summary>
    public interface ISettingsPageViewModel
    {
        /// <summary>
        /// Gets and sets the SelectedScaleName...
        /// </summary>
        string SelectedScaleName { get; set; }

        /// <summary>
        /// Gets and sets the ScaleTypes...
        /// </summary>
        ObservableCollection<string> ScaleTypes { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="DelegateCommand"/> to save the settings.
        /// </summary>
        DelegateCommand SaveCommand { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="DelegateCommand"/> to set and save the default settings.
        /// </summary>
        DelegateCommand SetDefaultCommand { get; set; }
    }
}

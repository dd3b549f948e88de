/*
 * Loads the names of the stored scales once, when the view model is built, and then shows the
 * bands of whichever scale is selected. A selection reaches the settings only through the save or
 * default commands. Each store read blocks the calling thread until its task finishes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using ZennoRen.Commands;
using ZennoRen.EasyGrader.Model;
using ZennoRen.EasyGrader.Services;

namespace ZennoRen.EasyGrader.ViewModel
{
    /// <summary>
    /// The choice of grading scale: the scales in the store, the bands of the chosen one, and
    /// saving the choice.
    /// </summary>
    public class SettingsViewModel : BindableBase, ISettingsPageViewModel
    {
        private readonly IGradeScaleDataService mDataService = DependencyService.Resolve<IGradeScaleDataService>();
        private readonly ISettingsService mSettings = DependencyService.Resolve<ISettingsService>();
        private string mSelectedScaleName;
        private List<GradeBand> mBands;

        public SettingsViewModel()
        {
            // Scales added to the store later do not show here until a new view model is built.
            ScaleTypes = new ObservableCollection<string>(mDataService.Refresh().GetAwaiter().GetResult().Select(scale => scale.Name));
            // Going through the property rather than the field loads the bands of the saved scale
            // at once.
            SelectedScaleName = mSettings.SelectedScaleName;
            SaveCommand = new DelegateCommand(() => mSettings.SelectedScaleName = SelectedScaleName);
            SetDefaultCommand = new DelegateCommand(() =>
            {
                // Setting the property first shows the Standard bands, and then the choice is
                // saved.
                SelectedScaleName = StandardGradingScales.StandardScaleName;
                mSettings.SelectedScaleName = StandardGradingScales.StandardScaleName;
            });
        }

        /// <summary>
        /// Choosing a scale shows its bands.
        /// </summary>
        public string SelectedScaleName
        {
            get => mSelectedScaleName;
            set
            {
                if (SetProperty(ref mSelectedScaleName, value))
                {
                    // Null when the store has no scale of that name; unlike GradeService, this
                    // puts no standard scale in its place.
                    Bands = mDataService.Read(value).GetAwaiter().GetResult()?.Bands;
                }
            }
        }

        public ObservableCollection<string> ScaleTypes { get; set; }

        public List<GradeBand> Bands
        {
            get => mBands;
            private set => SetProperty(ref mBands, value);
        }

        public DelegateCommand SaveCommand { get; set; }

        public DelegateCommand SetDefaultCommand { get; set; }
    }
}

using ZennoRen.EasyGrader.Model;

namespace ZennoRen.EasyGrader.Services
{
    /// <summary>
    /// Gives the grading scale that the settings name.
    /// </summary>
    public class GradeService
    {
        private readonly IGradeScaleDataService mDataService;
        private readonly ISettingsService mSettings;

        public GradeService(IGradeScaleDataService dataService, ISettingsService settings)
        {
            mDataService = dataService;
            mSettings = settings;
        }

        /// <summary>
        /// The selected scale from the store; the standard scale when the store has none of that
        /// name.
        /// </summary>
        public GradeScale GetSelectedScale() =>
            mDataService.Read(mSettings.SelectedScaleName).GetAwaiter().GetResult() ?? StandardGradingScales.GetStandardScale();
    }
}

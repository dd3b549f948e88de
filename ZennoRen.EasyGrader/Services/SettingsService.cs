/*
 * Keeps the calculator's counts and the chosen scale and theme names under keys equal to the
 * property names. Each getter reads Preferences afresh, with a default when the key was never set.
 */
using Xamarin.Essentials;
using ZennoRen.Services.Theme;

namespace ZennoRen.EasyGrader.Services
{
    /// <summary>
    /// Settings kept in the device's preferences, so they last across runs.
    /// </summary>
    public class SettingsService : ISettingsService
    {
        /// <summary>
        /// Default for both counts, so a first run grades 10 correct answers out of 10 questions.
        /// </summary>
        private const int DefaultQuestionCount = 10;

        public int TotalQuestionCount
        {
            get => Preferences.Get(nameof(TotalQuestionCount), DefaultQuestionCount);
            set => Preferences.Set(nameof(TotalQuestionCount), value);
        }

        public int CorrectAnswerCount
        {
            get => Preferences.Get(nameof(CorrectAnswerCount), DefaultQuestionCount);
            set => Preferences.Set(nameof(CorrectAnswerCount), value);
        }

        public string SelectedScaleName
        {
            // Defaults to the Standard scale, which GradeService can supply even when the store
            // has no scale of that name.
            get => Preferences.Get(nameof(SelectedScaleName), StandardGradingScales.StandardScaleName);
            set => Preferences.Set(nameof(SelectedScaleName), value);
        }

        public string SelectedThemeName
        {
            get => Preferences.Get(nameof(SelectedThemeName), ThemeType.Default.ToString());
            set => Preferences.Set(nameof(SelectedThemeName), value);
        }
    }
}

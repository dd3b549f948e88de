/*
 * Extends theme settings with a question total, a correct answer count and a selected scale name.
 */
using ZennoRen.Services.Settings;

namespace ZennoRen.EasyGrader.Services
{
    public interface ISettingsService : IThemeSettingsService
    {
        int TotalQuestionCount { get; set; }

        int CorrectAnswerCount { get; set; }

        string SelectedScaleName { get; set; }
    }
}

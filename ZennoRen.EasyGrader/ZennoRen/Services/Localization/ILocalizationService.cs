using System.Globalization;

namespace ZennoRen.Services.Localization
{
    /// <summary>
    /// The platform's language setting.
    /// </summary>
    public interface ILocalizationService
    {
        CultureInfo GetCurrentCultureInfo();

        void SetLocale(CultureInfo culture);
    }
}

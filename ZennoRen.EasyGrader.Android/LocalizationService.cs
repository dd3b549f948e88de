/*
 * Turns Android's default locale into a .NET culture and falls back to English when .NET has no
 * culture of that name. It also sets a given culture on the calling thread only.
 */
using System.Globalization;
using System.Threading;
using Xamarin.Forms;
using ZennoRen.Services.Localization;

[assembly: Dependency(typeof(ZennoRen.EasyGrader.Droid.LocalizationService))]

namespace ZennoRen.EasyGrader.Droid
{
    /// <summary>
    /// The device's language, from Android's default locale.
    /// </summary>
    public class LocalizationService : ILocalizationService
    {
        /// <summary>
        /// Neutral culture used when the locale's name, after the underscore swap, is not one .NET
        /// knows.
        /// </summary>
        private const string FallbackCultureName = "en";

        public CultureInfo GetCurrentCultureInfo()
        {
            // Android names a locale language_COUNTRY, where .NET uses language-COUNTRY.
            string cultureName = Java.Util.Locale.Default.ToString().Replace("_", "-");
            try
            {
                return new CultureInfo(cultureName);
            }
            catch (CultureNotFoundException)
            {
                return new CultureInfo(FallbackCultureName);
            }
        }

        public void SetLocale(CultureInfo culture)
        {
            // Setting both makes formatting follow CurrentCulture and resource lookup follow
            // CurrentUICulture.
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}

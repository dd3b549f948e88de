using System;
using ZennoRen.Services.Resource;
using ZennoRen.Services.Settings;

namespace ZennoRen.Services.Theme
{
    /// <summary>
    /// Themes by name. The chosen name is kept by the theme settings, and the colours of each
    /// theme are the resources' AppThemeBinding values, so naming a theme needs neither.
    /// </summary>
    public class ThemeService : IThemeService
    {
        public ThemeService(IThemeSettingsService settings, IResourceService resources)
        {
        }

        public ThemeType GetThemeType(string themeName) =>
            Enum.TryParse(themeName, true, out ThemeType theme) ? theme : ThemeType.Default;
    }
}

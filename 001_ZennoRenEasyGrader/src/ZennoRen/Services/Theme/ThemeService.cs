using System;
using ZennoRen.Services.Resource;
using ZennoRen.Services.Settings;

namespace ZennoRen.Services.Theme
{
    public class ThemeService : IThemeService
    {
        private readonly IThemeSettingsService mSettings;
        private readonly IResourceService mResources;

        public ThemeService(IThemeSettingsService settings, IResourceService resources)
        {
            mSettings = settings;
            mResources = resources;
        }

        public ThemeType GetThemeType(string themeName) =>
            Enum.TryParse(themeName, true, out ThemeType theme) ? theme : ThemeType.Default;
    }
}

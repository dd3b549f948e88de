/*
 * Themes a name can select; GetThemeType falls back to Default.
 */
namespace ZennoRen.Services.Theme
{
    public enum ThemeType
    {
        Default,
        Dark,
        White
    }
}

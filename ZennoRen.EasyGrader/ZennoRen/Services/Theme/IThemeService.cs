namespace ZennoRen.Services.Theme
{
    public interface IThemeService
    {
        /// <summary>
        /// The theme of the given name; an unknown name gives Default.
        /// </summary>
        ThemeType GetThemeType(string themeName);
    }
}

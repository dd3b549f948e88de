namespace ZennoRen.Services.Settings
{
    /// <summary>
    /// Keeps the name of the theme that the user chose.
    /// </summary>
    public interface IThemeSettingsService
    {
        string SelectedThemeName { get; set; }
    }
}

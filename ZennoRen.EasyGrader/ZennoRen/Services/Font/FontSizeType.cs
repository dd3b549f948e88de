namespace ZennoRen.Services.Font
{
    /// <summary>
    /// The sets of text sizes, each a prefix of the size keys in the font resources.
    /// </summary>
    public enum FontSizeType
    {
        Small,
        Normal,
        Large
    }
}

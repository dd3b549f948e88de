namespace ZennoRen.Services.Font
{
    public interface IFontService
    {
        /// <summary>
        /// Gives every live size key the value of the same key in the chosen set.
        /// </summary>
        void SetFontSize(FontSizeType fontSize);
    }
}

namespace ZennoRen.EasyGrader.View
{
    /// <summary>
    /// Enumerates the individual user interface pages contained in the application.
    /// </summary>
    public enum ViewTypes
    {
        /// <summary>
        /// Explicit values keep each page type tied to a fixed number.
        /// </summary>
        Main = 0,
        About = 1,
        Calculator = 2,
        Chart = 3,
        Settings = 4,
    }
}

namespace ZennoRen.Services.Display
{
    public class DisplayService : IDisplayService
    {
        /// <summary>
        /// Takes the display's size in pixels and its density.
        /// </summary>
        public DisplayService(double width, double height, double density)
        {
            Width = width / density;
            Height = height / density;
        }

        public double Width { get; }

        public double Height { get; }
    }
}

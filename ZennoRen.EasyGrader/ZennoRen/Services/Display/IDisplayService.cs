namespace ZennoRen.Services.Display
{
    /// <summary>
    /// The device's display, in device-independent units.
    /// </summary>
    public interface IDisplayService
    {
        double Width { get; }

        double Height { get; }
    }
}

/*
 * Integer height and width pair describing a banner's size.
 */
namespace ZennoRen.Advertising
{
    public struct BannerSize
    {
        public int Height { get; set; }

        public int Width { get; set; }
    }
}

// Stand-in for Xamarin.Android (Mono.Android): the context, views and layout parameters that the
// app calls, on one fixed phone display. It keeps what is done to a view so that it can be seen.
using System.Globalization;

namespace Android.Content
{
    public class Context
    {
        public Res.Resources Resources { get; } = new Res.Resources();
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public Util.DisplayMetrics DisplayMetrics { get; } = new Util.DisplayMetrics();
    }
}

namespace Android.Util
{
    /// <summary>
    /// One fixed phone display: 1080 by 1920 pixels at density 3.
    /// </summary>
    public class DisplayMetrics
    {
        public int WidthPixels { get; } = 1080;

        public int HeightPixels { get; } = 1920;

        public float Density { get; } = 3f;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(uint argb)
        {
            Argb = argb;
        }

        public uint Argb { get; }

        public static Color Gray => new Color(0xFF888888);
    }
}

namespace Android.Views
{
    public class View
    {
        public View(Content.Context context)
        {
            Context = context;
        }

        public Content.Context Context { get; }

        public Content.Res.Resources Resources => Context?.Resources;

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        /// <summary>
        /// The colour last given to SetBackgroundColor.
        /// </summary>
        public Graphics.Color? BackgroundColor { get; private set; }

        public void SetBackgroundColor(Graphics.Color color)
        {
            BackgroundColor = color;
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Content.Context context) : base(context)
        {
        }

        public class LayoutParams
        {
            public const int MatchParent = -1;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; }

            public int Height { get; }
        }
    }
}

namespace Android.Widget
{
    public class LinearLayout : Views.ViewGroup
    {
        public LinearLayout(Content.Context context) : base(context)
        {
        }

        public new class LayoutParams : Views.ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }
}

namespace Java.Util
{
    /// <summary>
    /// The device's locale, as Android names it (language_COUNTRY).
    /// </summary>
    public class Locale
    {
        private readonly string mName;

        private Locale(string name)
        {
            mName = name;
        }

        public static Locale Default => new Locale(CultureInfo.CurrentUICulture.Name.Replace("-", "_"));

        public override string ToString() => mName;
    }
}

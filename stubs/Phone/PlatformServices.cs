// Stand-in for Xamarin.Forms' Android platform services: the main thread is the caller's, a
// timer runs on the thread pool, views measure at a fixed size, and an opened address is printed.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public class PlatformServices : IPlatformServices
    {
        public PlatformServices(string runtimePlatform)
        {
            RuntimePlatform = runtimePlatform;
        }

        public bool IsInvokeRequired => false;

        /// <summary>
        /// Always Light here, while on Android it follows the device's night-mode setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform { get; }

        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new PhoneTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small => 14,
            NamedSize.Large => 22,
            _ => 17
        };

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
            new HttpClient().GetStreamAsync(uri, cancellationToken);

        /// <summary>
        /// Throws here, while the Android platform gives the app its isolated storage.
        /// </summary>
        public IIsolatedStorageFile GetUserStoreForApplication() =>
            throw new NotSupportedException("The phone stand-in has no isolated storage.");

        public void OpenUriAction(Uri uri) => Console.WriteLine($"Open: {uri.OriginalString}");

        public async void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            do
            {
                await Task.Delay(interval);
            }
            while (callback());
        }

        public void QuitApplication() => Environment.Exit(0);

        /// <summary>
        /// Every view measures at most 100 by 40, whatever its content, while the platform measures
        /// the native view.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(Math.Min(widthConstraint, 100), Math.Min(heightConstraint, 40)));

        /// <summary>
        /// Animations end at once: the stand-in draws no frames.
        /// </summary>
        private class PhoneTicker : Ticker
        {
            protected override void EnableTimer() => SendSignals(int.MaxValue);

            protected override void DisableTimer()
            {
            }
        }
    }

    /// <summary>
    /// The phone's one fixed display, as the device's Xamarin.Essentials gives it.
    /// </summary>
    public class PhoneDeviceInfo : DeviceInfo
    {
        private static readonly DisplayInfo sDisplay = DeviceDisplay.MainDisplayInfo;

        public override Size PixelScreenSize => new Size(sDisplay.Width, sDisplay.Height);

        public override Size ScaledScreenSize => new Size(sDisplay.Width / sDisplay.Density, sDisplay.Height / sDisplay.Density);

        public override double ScalingFactor => sDisplay.Density;
    }

    public class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}

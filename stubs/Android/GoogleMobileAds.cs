// Stand-in for Google Mobile Ads for Xamarin.Android (Android.Gms.Ads): no ad network is reached;
// each object keeps what is done to it (initialization, test devices, ad unit, loaded request).
// As in the SDK, a RequestConfiguration is fixed once built and hands out copies of its test
// device ids.
using System;
using System.Collections.Generic;

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        public static bool IsInitialized { get; private set; }

        public static RequestConfiguration RequestConfiguration { get; set; } = new RequestConfiguration.Builder().Build();

        public static void Initialize(Content.Context context)
        {
            IsInitialized = context != null;
        }
    }

    public class RequestConfiguration
    {
        private readonly List<string> mTestDeviceIds;

        private RequestConfiguration(List<string> testDeviceIds)
        {
            mTestDeviceIds = testDeviceIds;
        }

        public IList<string> TestDeviceIds => new List<string>(mTestDeviceIds);

        public Builder ToBuilder() => new Builder().SetTestDeviceIds(mTestDeviceIds);

        public class Builder
        {
            private List<string> mTestDeviceIds = new List<string>();

            public Builder SetTestDeviceIds(IList<string> testDeviceIds)
            {
                mTestDeviceIds = new List<string>(testDeviceIds);
                return this;
            }

            public RequestConfiguration Build() => new RequestConfiguration(mTestDeviceIds);
        }
    }

    public class AdSize
    {
        private AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }

        public static AdSize Banner { get; } = new AdSize(320, 50);
    }

    public class AdRequest
    {
        private AdRequest()
        {
        }

        public class Builder : IDisposable
        {
            public AdRequest Build() => new AdRequest();

            public void Dispose()
            {
            }
        }
    }

    public class AdView : Views.ViewGroup
    {
        public AdView(Content.Context context) : base(context)
        {
        }

        public AdSize AdSize { get; set; }

        public string AdUnitId { get; set; }

        /// <summary>
        /// The request last given to LoadAd.
        /// </summary>
        public AdRequest LoadedRequest { get; private set; }

        public void LoadAd(AdRequest request)
        {
            LoadedRequest = request;
        }
    }
}

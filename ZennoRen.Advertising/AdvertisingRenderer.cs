/*
 * Android renderer that turns an AdvertisingView into a Google Mobile Ads banner AdView.
 * OnElementChanged sets the element's height from the screen size, and builds the native control
 * only when the shared service is initialized and not disabled. CreateNativeControl then calls
 * GetBannerAdView with the view's AdUnitType. The service is read from AdvertisingService.Current
 * when the renderer is created, so a service constructed later is not seen by that renderer.
 */
using System;
using Android.Content;
using Android.Gms.Ads;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ZennoRen.Advertising.AdvertisingView), typeof(ZennoRen.Advertising.AdvertisingRenderer))]

namespace ZennoRen.Advertising
{
    public class AdvertisingRenderer : ViewRenderer<AdvertisingView, AdView>
    {
        private const int cDefaultBannerHeight = 100;
        private readonly AdvertisingService mAdManager = AdvertisingService.Current;

        public AdvertisingRenderer(global::Android.Content.Context context) : base(context)
        {
        }

        protected override AdView CreateNativeControl()
        {
            base.CreateNativeControl();

            if (Context != null)
            {
                return GetBannerAdView(Context, Element.AdUnitType);
            }

            throw new NullReferenceException("Context cannot be null");
        }

        public AdView GetBannerAdView(Context context, string adUnitName)
        {
            string adUnitId;
            AdvertisingMode adMode;

            if (mAdManager == null)
            {
                adMode = AdvertisingMode.Disabled;
                adUnitId = string.Empty;
            }
            else
            {
                adMode = mAdManager.AdvertisingMode;
                // An AdUnitType that is missing from AdUnits makes this throw
                // AdvertisingException, which propagates out of control creation.
                adUnitId = mAdManager.GetAdUnitId(adUnitName);
            }

            AdView adView = new AdView(context)
            {
                AdSize = AdSize.Banner,
                AdUnitId = adUnitId
            };

            LinearLayout.LayoutParams adParams = new LinearLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.MatchParent);
            adView.LayoutParameters = adParams;

            if (adMode != AdvertisingMode.Disabled)
            {
                // A banner with an empty unit id is returned without loading an ad.
                if (!string.IsNullOrEmpty(adView.AdUnitId))
                {
                    AdRequest request = AdvertisingService.GetRequest();
                    adView.LoadAd(request);
                }
            }
            else
            {
                // A disabled banner stays in the layout but gets a gray background and no request.
                SetDisabled(ref adView);
            }

            return adView;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<AdvertisingView> e)
        {
            base.OnElementChanged(e);

            // Control is null only until the first native control is set, so each renderer builds
            // its banner once.
            if ((Control == null) && (e?.NewElement != null))
            {
                e.NewElement.HeightRequest = GetSmartBannerHeight();

                if (mAdManager?.IsInitialized == true)
                {
                    if (mAdManager.AdvertisingMode != AdvertisingMode.Disabled)
                    {
                        AdView adView = CreateNativeControl();
                        SetNativeControl(adView);
                    }
                }
            }
        }

        private int GetSmartBannerHeight()
        {
            // The height is converted to density-independent units, so 1920 pixels at density 3
            // gives 640 and a 32-unit banner. If the metrics are missing, the fallback 100 is
            // taken as the height and also gives 32.
            float screenHeight = (Resources?.DisplayMetrics?.HeightPixels / Resources?.DisplayMetrics?.Density) ?? cDefaultBannerHeight;

            if (screenHeight <= 640)
            {
                return 32;
            }

            if (screenHeight <= 1024)
            {
                return 50;
            }

            if (screenHeight <= 1280)
            {
                return 90;
            }

            return cDefaultBannerHeight;
        }

        private AdView SetDisabled(ref AdView view)
        {
            view.SetBackgroundColor(Android.Graphics.Color.Gray);
            return view;
        }
    }
}

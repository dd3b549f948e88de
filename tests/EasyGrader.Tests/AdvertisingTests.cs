/*
 * Checks how AdvertisingService picks its mode from the configuration and how the renderer for
 * AdvertisingView acts on that mode. MakeService builds a service from an app id, an optional unit
 * id stored under the name Calculator, and test device ids. The tests then read the mode, the
 * static Current instance and the test device ids on MobileAds.RequestConfiguration. The renderer
 * tests always make a service first and then build the renderer, which is checked against that
 * service's mode.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Ads;
using Microsoft.Extensions.Logging.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Xunit;
using ZennoRen.Advertising;

namespace EasyGrader.Tests
{
    public class AdvertisingTests
    {
        /// <summary>
        /// Two well-formed ids shared by the valid cases; they differ only in the separator before
        /// the last digit group.
        /// </summary>
        private const string cAppId = "ca-app-pub-1234567890123456~1234567890";
        private const string cUnitId = "ca-app-pub-1234567890123456/1234567890";

        private static AdvertisingService MakeService(string appId, string unitId, params string[] deviceIds)
        {
            var units = new Dictionary<string, string>();
            // A null unit id leaves the map empty, which one of the invalid cases relies on.
            if (unitId != null)
            {
                units["Calculator"] = unitId;
            }

            var config = new AdConfiguration(appId, units, new List<string>(deviceIds));
            return new AdvertisingService(new Context(), config, NullLogger.Instance);
        }

        private static IVisualElementRenderer MakeRenderer(AdvertisingView view)
        {
            Phone.Phone.Start(typeof(AdvertisingView).Assembly);
            // Phone.Phone.Start is called first with the assembly holding AdvertisingView, and
            // only then is the registrar asked for the handler.
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(view, Phone.Phone.Context);
            renderer.SetElement(view);
            return renderer;
        }

        [Fact]
        public void Mode_IsTestWithDeviceIdsAndProductionWithout()
        {
            AdvertisingService test = MakeService(cAppId, cUnitId, "mode-rule-device");
            Assert.Equal(AdvertisingMode.Test, test.AdvertisingMode);
            Assert.True(test.IsInitialized);
            Assert.Contains("mode-rule-device", MobileAds.RequestConfiguration.TestDeviceIds);

            AdvertisingService production = MakeService(cAppId, cUnitId);
            Assert.Equal(AdvertisingMode.Production, production.AdvertisingMode);
            Assert.True(production.IsInitialized);

            // Empty device id strings count as none, so the mode stays Production.
            Assert.Equal(AdvertisingMode.Production, MakeService(cAppId, cUnitId, "", "").AdvertisingMode);
        }

        /// <summary>
        /// Each row breaks one part: an app id with short digit groups, a unit id that is the app
        /// id string itself, and no unit at all.
        /// </summary>
        [Theory]
        [InlineData("ca-app-pub-123~456", cUnitId)]
        [InlineData(cAppId, "ca-app-pub-1234567890123456~1234567890")]
        [InlineData(cAppId, null)]
        public void InvalidConfiguration_DisablesAdsAndRendererMakesNoBanner(string appId, string unitId)
        {
            string deviceId = Guid.NewGuid().ToString();
            AdvertisingService service = MakeService(appId, unitId, deviceId);
            Assert.Equal(AdvertisingMode.Disabled, service.AdvertisingMode);
            Assert.Same(service, AdvertisingService.Current);
            // MobileAds keeps its configuration across tests, so a fresh Guid shows that a
            // disabled service added none of its own ids.
            Assert.DoesNotContain(deviceId, MobileAds.RequestConfiguration.TestDeviceIds);

            IVisualElementRenderer renderer = MakeRenderer(new AdvertisingView { AdUnitType = "Calculator" });
            Assert.IsType<AdvertisingRenderer>(renderer);
            // With ads disabled the renderer still exists but sets no native view.
            Assert.Null(renderer.View);
        }

        [Fact]
        public void GetAdUnitId_ReturnsConfiguredIdAndThrowsForUnknownName()
        {
            AdvertisingService service = MakeService(cAppId, cUnitId);
            Assert.Equal(cUnitId, service.GetAdUnitId("Calculator"));
            Assert.Throws<AdvertisingException>(() => service.GetAdUnitId("Gradebook"));
        }

        [Fact]
        public void Renderer_SetsHeightAndLoadsBannerForConfiguredUnit()
        {
            MakeService(cAppId, cUnitId);
            var view = new AdvertisingView { AdUnitType = "Calculator" };

            IVisualElementRenderer renderer = MakeRenderer(view);

            // The renderer sets the view's height to 32 itself.
            Assert.Equal(32, view.HeightRequest);
            AdView banner = Assert.IsType<AdView>(renderer.View);
            Assert.Same(AdSize.Banner, banner.AdSize);
            Assert.Equal(cUnitId, banner.AdUnitId);
            Assert.NotNull(banner.LoadedRequest);
        }
    }
}

/*
 * Android ad service built on Google Mobile Ads, checking the configuration with a fixed filter
 * for app ids and ad unit ids. Each constructor runs the base constructor first, which decides the
 * mode. Initialize then starts the SDK unless ads are disabled, and publishes the instance as
 * Current in every mode, so the last instance constructed wins. A failed SDK start switches the
 * mode to Disabled.
 */
using Android.Content;
using Android.Gms.Ads;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;

namespace ZennoRen.Advertising
{
    public class AdvertisingService : AdServiceBase, IAdService
    {
        /// <summary>
        /// App ids use '~' between the two digit groups and ad unit ids use '/', which is how the
        /// patterns tell the two kinds apart.
        /// </summary>
        private static readonly ProviderFilter cFilter = new ProviderFilter()
        {
            AppFilter = new AdFilter()
            {
                Pattern = "^ca-app-pub-\\d{16}~\\d{10}$",
                Sample = "ca-app-pub-1234567890123456~1234567890"
            },
            AdUnitFilter = new AdFilter()
            {
                Pattern = "^ca-app-pub-\\d{16}\\/\\d{10}$",
                Sample = "ca-app-pub-1234567890123456/1234567890"
            }
        };

        public static AdvertisingService Current { get; private set; }

        public AdvertisingService(Context context, IAdConfigProvider provider, ILogger logService) : base(provider, cFilter, logService)
        {
            Initialize(context);
        }

        public AdvertisingService(Context context, AdConfiguration config, ILogger logService) : base(config, cFilter, logService)
        {
            Initialize(context);
        }

        private void Initialize(Context context)
        {
            if (AdvertisingMode != AdvertisingMode.Disabled)
            {
                try
                {
                    MobileAds.Initialize(context);
                    IsInitialized = true;
                }
                catch (Exception e)
                {
                    LogManager.LogError(e, "Advertising failed to initialize Android Ad Service.  Advertising Mode set to disabled.");
                    AdvertisingMode = AdvertisingMode.Disabled;
                    IsInitialized = false;
                }

                // This runs after the SDK start. If the start failed, the mode is no longer Test,
                // so no ids are registered.
                RegisterTestDevices(Configuration.DeviceIds);
            }

            Current = this;
        }

        private void RegisterTestDevices(List<string> testDeviceIds = null)
        {
            try
            {
                if ((AdvertisingMode == AdvertisingMode.Test) && (testDeviceIds != null))
                {
                    foreach (string id in testDeviceIds)
                    {
                        if (!string.IsNullOrEmpty(id))
                        {
                            try
                            {
                                // Each id is tried separately so one bad value does not stop the
                                // rest. The SDK hands out copies, so the ids are set by a new
                                // configuration.
                                var ids = new List<string>(MobileAds.RequestConfiguration.TestDeviceIds) { id };
                                MobileAds.RequestConfiguration = MobileAds.RequestConfiguration.ToBuilder().SetTestDeviceIds(ids).Build();
                            }
                            catch (Exception e)
                            {
                                LogManager.LogError(e, $"Failed to register a test device with id: '{id}'.  Continuing to initialize without the invalid value.");
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The outer catch covers failures while reading the id list or the mode check, so
                // construction still completes.
                LogManager.LogError(e, "Advertising failed to register test devices.  Initialization will complete without active test devices.");
            }
        }

        public static AdRequest GetRequest()
        {
            // The builder is disposed once the request is built, and no options are set on it
            // before Build.
            using (AdRequest.Builder requestBuilder = new AdRequest.Builder())
            {
                return requestBuilder.Build();
            }
        }
    }
}

/*
 * Starts App Center in the constructor, so building one instance turns on analytics and crash
 * reporting. After that, the methods pass straight through to App Center's static Analytics and
 * Crashes calls.
 */
using System;
using System.Collections.Generic;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using ZennoRen.EasyGrader.Services;

namespace ZennoRen.Services.Analytics
{
    /// <summary>
    /// Sends events and errors to App Center, started with each platform's key from the
    /// application configuration.
    /// </summary>
    public class AnalyticsWrapper : IAnalyticsWrapper
    {
        public AnalyticsWrapper(IApplicationConfiguration configuration)
        {
            // An empty or unknown level name leaves App Center's own default level in place,
            // because TryParse then fails.
            if (Enum.TryParse(configuration.AppCenterLogLevel, out LogLevel logLevel))
            {
                AppCenter.LogLevel = logLevel;
            }

            // A single string carries each platform's key as platform=key pairs separated by
            // semicolons, from which App Center takes the pair for the running platform.
            AppCenter.Start(
                $"ios={configuration.AppCenterKeyForIOS};android={configuration.AppCenterKeyForAndroid};uwp={configuration.AppCenterKeyForUwp}",
                typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Crashes));
        }

        public void TrackEvent(string name) => Microsoft.AppCenter.Analytics.Analytics.TrackEvent(name);

        public void TrackError(Exception exception, IDictionary<string, string> properties) =>
            Crashes.TrackError(exception, properties);
    }
}

/*
 * Turns the app's life-cycle moments and its errors into named events and error reports on the
 * wrapped analytics provider.
 */
using System;
using System.Collections.Generic;

namespace ZennoRen.Services.Analytics
{
    public class AnalyticsService : IAnalyticsService
    {
        private readonly IAnalyticsWrapper mWrapper;

        public AnalyticsService(IAnalyticsWrapper wrapper)
        {
            mWrapper = wrapper;
        }

        public void LogStart() => mWrapper.TrackEvent("Start");

        public void LogSleep() => mWrapper.TrackEvent("Sleep");

        public void LogResume() => mWrapper.TrackEvent("Resume");

        /// <summary>
        /// The message travels as the error's single "Message" property.
        /// </summary>
        public void LogApplicationError(Exception exception, string message) =>
            mWrapper.TrackError(exception, new Dictionary<string, string> { { "Message", message } });
    }
}

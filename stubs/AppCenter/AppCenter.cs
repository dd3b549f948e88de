// Stand-in for App Center: nothing is sent; the start, each event and each error print one line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public enum LogLevel
    {
        Verbose,
        Debug,
        Info,
        Warn,
        Error,
        Assert,
        None
    }

    public static class AppCenter
    {
        public static LogLevel LogLevel { get; set; } = LogLevel.Assert;

        public static void Start(string appSecret, params Type[] services)
        {
            Console.WriteLine($"App Center: start {string.Join(", ", services.Select(s => s.Name))}");
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        /// <summary>
        /// Properties are ignored here, while App Center sends them along with the event.
        /// </summary>
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            Console.WriteLine($"App Center: event {name}");
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            Console.WriteLine($"App Center: error {exception.Message}");
        }
    }
}

using System;
using System.Collections.Generic;

namespace ZennoRen.Services.Analytics
{
    /// <summary>
    /// The analytics provider that events and errors are sent to.
    /// </summary>
    public interface IAnalyticsWrapper
    {
        void TrackEvent(string name);

        void TrackError(Exception exception, IDictionary<string, string> properties);
    }
}

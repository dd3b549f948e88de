using System;

namespace ZennoRen.Services.Analytics
{
    /// <summary>
    /// Reports the application's life cycle and its errors.
    /// </summary>
    public interface IAnalyticsService
    {
        void LogStart();

        void LogSleep();

        void LogResume();

        void LogApplicationError(Exception exception, string message);
    }
}

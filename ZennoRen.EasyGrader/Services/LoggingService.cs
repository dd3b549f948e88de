using System;
using Microsoft.Extensions.Logging;

namespace ZennoRen.EasyGrader.Services
{
    /// <summary>
    /// Writes each log entry, with its exception, to the console, which the device keeps in its
    /// log.
    /// </summary>
    public class LoggingService : ILogger
    {
        public IDisposable BeginScope<TState>(TState state) => null;

        public bool IsEnabled(LogLevel logLevel) => logLevel != LogLevel.None;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            if (IsEnabled(logLevel))
            {
                Console.WriteLine($"{logLevel}: {formatter(state, exception)} {exception}");
            }
        }
    }
}

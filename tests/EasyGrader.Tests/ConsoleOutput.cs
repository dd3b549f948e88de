using System;
using System.IO;

namespace EasyGrader.Tests
{
    /// <summary>
    /// Keeps what the app and its stand-ins print while it is in use.
    /// </summary>
    internal sealed class ConsoleOutput : IDisposable
    {
        private readonly TextWriter mOriginal = Console.Out;
        private readonly StringWriter mWriter = new StringWriter();

        public ConsoleOutput()
        {
            Console.SetOut(mWriter);
        }

        public string[] Lines => mWriter.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

        public void Dispose() => Console.SetOut(mOriginal);
    }
}

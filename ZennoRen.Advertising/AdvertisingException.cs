using System;

namespace ZennoRen.Advertising
{
    /// <summary>
    /// Thrown when the advertising setup cannot give what was asked of it, such as an ad unit that
    /// is not configured.
    /// </summary>
    public class AdvertisingException : Exception
    {
        public AdvertisingException(string message) : base(message)
        {
        }
    }
}

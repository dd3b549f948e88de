// Stand-in for Syncfusion's licensing: it registers no key and refuses every one it is given.
using System;

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string licenseKey)
        {
            Console.WriteLine("Syncfusion: licence key refused");
        }
    }
}

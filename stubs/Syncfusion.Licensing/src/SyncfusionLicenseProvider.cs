// Stand-in for Syncfusion.Licensing's SyncfusionLicenseProvider: it records that a key was
// registered and checks nothing; no key is treated as valid here.
using System.Collections.Generic;

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        private static readonly List<string> _registered = new List<string>();

        public static void RegisterLicense(string licenseKey)
        {
            lock (_registered) _registered.Add(licenseKey);
        }
    }
}

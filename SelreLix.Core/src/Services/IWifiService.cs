using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelreLix.Core.Services
{
    public interface IWifiService
    {
        /// <summary>
        /// Scans and returns the 2.4 GHz networks around, one entry per SSID; null when scanning
        /// was not possible.
        /// </summary>
        Task<List<WifiInfo>> Get24GScanResults();
    }

    public class WifiInfo
    {
        public string SSID { get; set; }

        /// <summary>
        /// The platform's own scan result the entry came from.
        /// </summary>
        public object PlatformInfo { get; set; }
    }
}

// Stand-in for Mono.Android's Android.Net, Android.Net.Http and Android.Net.Wifi: URIs, SSL errors
// and the Wi-Fi manager, whose scans find the networks registered with the host.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Hosting;

namespace Android.Net
{
    /// <summary>An Android URI: "scheme:scheme-specific-part#fragment".</summary>
    public sealed class Uri : Java.Lang.Object
    {
        private readonly string _value;

        private Uri(string value) { _value = value; }

        public static Uri Parse(string uriString) => new Uri(uriString ?? throw new ArgumentNullException(nameof(uriString)));

        /// <summary>
        /// Android throws NullPointerException for a null scheme or ssp, where this stub writes an
        /// empty part. EscapeDataString also escapes ! ' ( ) *, which Android's Uri.encode leaves
        /// as they are.
        /// </summary>
        public static Uri FromParts(string scheme, string ssp, string fragment) =>
            new Uri(scheme + ":" + System.Uri.EscapeDataString(ssp ?? string.Empty) + (fragment == null ? string.Empty : "#" + System.Uri.EscapeDataString(fragment)));

        public string Scheme
        {
            get
            {
                var colon = _value.IndexOf(':');
                return colon > 0 ? _value.Substring(0, colon) : null;
            }
        }

        public string SchemeSpecificPart
        {
            get
            {
                var colon = _value.IndexOf(':');
                var hash = _value.IndexOf('#');
                var part = colon >= 0 ? _value.Substring(colon + 1) : _value;
                if (hash > colon) part = part.Substring(0, hash - colon - 1);
                return System.Uri.UnescapeDataString(part);
            }
        }

        public override string ToString() => _value;
        public override bool Equals(object obj) => obj is Uri u && u._value == _value;
        public override int GetHashCode() => _value.GetHashCode();
    }
}

namespace Android.Net.Http
{
    public class SslError : Java.Lang.Object
    {
        public SslError(int error, string url)
        {
            PrimaryError = error;
            Url = url;
        }

        public int PrimaryError { get; }
        public string Url { get; }
    }
}

namespace Android.Net.Wifi
{
    public class ScanResult : Java.Lang.Object
    {
        public string Ssid { get; set; }
        public string Bssid { get; set; }
        public int Frequency { get; set; }
        public int Level { get; set; }
        public string Capabilities { get; set; } = "[WPA2-PSK-CCMP][ESS]";
    }

    /// <summary>A scan collects the networks in the host's air and broadcasts SCAN_RESULTS.</summary>
    public class WifiManager : Java.Lang.Object
    {
        public const string ScanResultsAvailableAction = "android.net.wifi.SCAN_RESULTS";
        public const string ExtraResultsUpdated = "resultsUpdated";

        private List<ScanResult> _results = new List<ScanResult>();

        internal WifiManager() { }

        public bool IsWifiEnabled => true;

        public IList<ScanResult> ScanResults
        {
            get { lock (this) return new List<ScanResult>(_results); }
        }

        /// <summary>
        /// Every scan is accepted here, while Android 9 and later throttle scans and return false
        /// when one is refused.
        /// </summary>
        public bool StartScan()
        {
            var found = AndroidHost.WifiNetworks;
            lock (this) _results = found;
            AndroidHost.SendBroadcast(new Intent(ScanResultsAvailableAction).PutExtra(ExtraResultsUpdated, true));
            return true;
        }
    }
}

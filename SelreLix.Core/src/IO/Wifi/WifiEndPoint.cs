using SelreLix.Core.IO.BLE;

namespace SelreLix.Core.IO.Wifi
{
    /// <summary>
    /// A Wi-Fi box: reached over Bluetooth LE like any BLE device, plus the network it was set up
    /// to join.
    /// </summary>
    public class WifiEndPoint : BLEEndPoint
    {
        public string SSID { get; set; }

        public string Pwd { get; set; }
    }
}

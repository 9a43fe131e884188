// Stands in for the Wi-Fi box: a Bluetooth LE device (advertising service fff0 besides the common
// table) that answers the device requests (BleDevice) and takes its configuration as UTF-8 text,
// an eight-letter tag then bed MAC, band MAC, SSID, password, server, port, time stamp and gateway MAC,
// each followed by ';', possibly over several writes. It answers "OK" when it can join the
// network (one of Networks with that password) and "FAIL" when it cannot.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Bluetooth;
using Java.Util;

namespace DeviceStandIn
{
    public class WifiBoxDevice : BleDevice
    {
        public static readonly UUID BoxServiceUuid = UUID.FromString("0000fff0-0000-1000-8000-00805f9b34fb");
        private const int TagLength = 8;
        private const int FieldCount = 8;

        private readonly StringBuilder _text = new StringBuilder();

        public WifiBoxDevice(string address = "C8:47:8C:00:00:03", string name = "TV-0003") : base(address, name)
        {
            Services.Insert(0, new BluetoothGattService(BoxServiceUuid, GattServiceType.Primary));
        }

        /// <summary>The networks in the box's reach: SSID to password.</summary>
        public IDictionary<string, string> Networks { get; } = new Dictionary<string, string>();

        /// <summary>The fields of the last whole configuration, in the order sent.</summary>
        public IReadOnlyList<string> Configuration { get; private set; }

        /// <summary>The network joined by the last configuration, or null.</summary>
        public string JoinedNetwork { get; private set; }

        protected override bool OnCommand(byte[] value)
        {
            var part = Encoding.UTF8.GetString(value);
            if (_text.Length == 0 && (value.Length < TagLength || !char.IsAsciiLetter(part[0]))) return false;
            _text.Append(part);
            var text = _text.ToString();
            if (text.Count(c => c == ';') < FieldCount) return true;
            _text.Clear();
            var fields = text.Substring(TagLength).Split(';').Take(FieldCount).ToArray();
            Configuration = fields;
            var joined = Networks.TryGetValue(fields[2], out var password) && password == fields[3];
            JoinedNetwork = joined ? fields[2] : null;
            Send(Encoding.UTF8.GetBytes(joined ? "OK" : "FAIL"));
            return true;
        }

        protected override void OnDisconnected()
        {
            base.OnDisconnected();
            _text.Clear();
        }
    }
}

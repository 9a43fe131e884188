using System.Text;
using SelreLix.Core.Codec;

namespace BRARENEX.Device.WifiBox
{
    public class ConfigData : IEncodeData
    {
        public string BedMac { get; set; } = "";

        public string HandMac { get; set; } = "";

        public string WifiName { get; set; } = "";

        public string WifiPwd { get; set; } = "";

        public string SSIPInfo { get; set; } = "";

        public string PortInfo { get; set; } = "";

        public string TimeStamp { get; set; } = "";

        public string GateWayMac { get; set; } = "";

        /// <summary>
        /// The message is sent as UTF-8 text with no length prefix or terminator.
        /// </summary>
        public byte[] ToBytes()
        {
            // Fields are joined with ';' and each is followed by one, so a value containing ';'
            // shifts every later field; an empty value still keeps its place, for example
            // "BRARENEX;;;;;;;;".
            string fmt = $"BRARENEX{BedMac};{HandMac};{WifiName};{WifiPwd};{SSIPInfo};{PortInfo};{TimeStamp};{GateWayMac};";
            return Encoding.UTF8.GetBytes(fmt);
        }
    }
}

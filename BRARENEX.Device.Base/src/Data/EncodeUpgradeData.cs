/*
 * Holds an upgrade package and appends a two-byte CRC over it; DeviceDataEncoder then frames the
 * result under the Upgrade sub-type.
 */
using System.Linq;
using BRARENEX.Device.Base.Enums;
using SelreLix.Core.Codec;

namespace BRARENEX.Device.Base.Data
{
    public class EncodeUpgradeData : IDeviceEncodeData
    {
        public byte[] Pack { get; set; }

        public byte DataType => (byte)DeviceDataType.Upgrade;

        public byte[] ToBytes()
        {
            // Pack must be set, because iterating over a null array throws; the output is
            // Pack.Length + 2 bytes.
            var crc = GetCrc(Pack);
            return Pack.Concat(crc).ToArray();
        }

        /// <summary>
        /// Starts the register at 0x6363, mixes each byte in with shifts and XORs, and returns the
        /// low byte before the high byte, so an empty Pack gives 63 63.
        /// </summary>
        private static byte[] GetCrc(byte[] pbtData)
        {
            var ckcrc = new byte[2];
            byte tran;
            uint CRCustIN = 0x6363;
            foreach (var value in pbtData)
            {
                tran = (byte)(value ^ (CRCustIN & 0xFF));
                tran = (byte)(tran ^ (tran << 4));
                CRCustIN = (CRCustIN >> 8) ^ (uint)(tran << 8) ^ (uint)(tran << 3) ^ (uint)(tran >> 4);
            }

            ckcrc[0] = (byte)(CRCustIN & 0xFF);
            ckcrc[1] = (byte)((CRCustIN >> 8) & 0xFF);
            return ckcrc;
        }
    }
}

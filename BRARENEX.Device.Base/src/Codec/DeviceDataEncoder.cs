/*
 * Turns outgoing data into bytes. Data with a device sub-type is wrapped in an AA BB frame that
 * holds the big-endian total length, the sub-type, a zero byte, the payload and an XOR checksum.
 * Any other data is sent as its own bytes.
 */
using System;
using BRARENEX.Device.Base.Data;
using SelreLix.Core.Codec;

namespace BRARENEX.Device.Base.Codec
{
    public class DeviceDataEncoder : DataEncoderBase
    {
        public override byte[] EncodeToByte(IEncodeData data)
        {
            var deviceEncodeData = data as IDeviceEncodeData;
            if (deviceEncodeData != null)
            {
                return GetEncodeDataBytes(deviceEncodeData);
            }
            else
            {
                return data?.ToBytes();
            }
        }

        protected byte[] GetEncodeDataBytes(IDeviceEncodeData data)
        {
            var dataBytes = data.ToBytes();
            // The length counts the whole frame, so a two-byte payload gives 9 bytes;
            // RequestVersionData becomes AA BB 00 09 10 00 00 00 08.
            var byteData = new byte[7 + (dataBytes == null ? 0 : dataBytes.Length)];

            byteData[0] = 0xAA;
            byteData[1] = 0xBB;
            byteData[2] = (byte)(byteData.Length >> 8);
            byteData[3] = (byte)byteData.Length;
            byteData[4] = data.DataType;
            byteData[5] = 0x00;
            if (dataBytes != null) Array.Copy(dataBytes, 0, byteData, 6, dataBytes.Length);

            var verity = (byte)0x00;
            for (var i = 0; i < byteData.Length - 1; i++) verity ^= byteData[i];

            byteData[byteData.Length - 1] = verity;

            return byteData;
        }
    }
}

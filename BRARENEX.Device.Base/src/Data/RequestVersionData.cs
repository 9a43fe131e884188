/*
 * Version request whose payload is two zero bytes, framed by DeviceDataEncoder as a nine-byte
 * frame under sub-type 0x10.
 */
using System;
using BRARENEX.Device.Base.Enums;
using SelreLix.Core.Codec;

namespace BRARENEX.Device.Base.Data
{
    public class RequestVersionData : IDeviceEncodeData
    {
        public byte DataType => (byte)DeviceDataType.Version;

        public byte[] ToBytes()
        {
            return new byte[2];
        }
    }
}

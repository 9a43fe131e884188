/*
 * Firmware version text decoded from a device frame, with NUL padding removed.
 */
using System;
using BRARENEX.Device.Base.Enums;
using SelreLix.Core.Codec;

namespace BRARENEX.Device.Base.Data
{
    public class DecodeVersionData : IDecodeData
    {
        public string Version { get; set; }
        public byte DataType => (byte)DeviceDataType.Upgrade;
    }
}

/*
 * Extracts frames that start with 0xAA from a receive buffer and turns them into decoded data
 * objects. The byte after the header picks one of two frame kinds. Physiology frames have a fixed
 * length and go to the overridable GetPhysiologyData. Device frames read their length from the
 * buffer. A frame is kept only when the XOR of all its bytes but the last equals the last byte,
 * and device frames are then dispatched on their sub-type byte. Null means no valid frame was
 * produced.
 */
using System;
using System.Linq;
using System.Text;
using BRARENEX.Device.Base.Data;
using BRARENEX.Device.Base.Enums;
using SelreLix.Core.Buffer;
using SelreLix.Core.Codec;
using SelreLix.MindBody.Core;

namespace BRARENEX.Device.Base.Codec
{
    public class DeviceDataDecoder : DataDecoderBase
    {
        private const byte PhysiologyData = 0x55;
        private const byte DeviceData = 0xBB;
        protected int DataLength { get; set; }

        public DeviceDataDecoder()
        {
            BYTE_HEADER = new byte[] { 0xAA };
            // Seven bytes is the smallest frame: header, type, two length bytes, sub-type, a spare
            // byte and checksum; physiology frames use it as their fixed size.
            DataLength = MinDecodableLength = 7;
        }

        protected override IDecodeData Decode(DataBuffer buffer)
        {
            while (true)
            {
                if (!CheckHeader(buffer, BYTE_HEADER)) return null;

                var type = buffer.Get(1);
                if (type != PhysiologyData && type != DeviceData)
                {
                    // abandon unrecognizable data
                    buffer.Skip(2, true);
                    return null;
                }

                // Physiology frames carry no length field, so the fixed DataLength is used; device
                // frames read it from the bytes after the type.
                var length = type switch
                {
                    PhysiologyData => DataLength,
                    _ => buffer.GetInt16(2)
                };

                if (type == DeviceData && length < MinDecodableLength)
                {
                    // abandon data whose declared length cannot hold a frame
                    buffer.Skip(2, true);
                    return null;
                }

                // Too few bytes for the whole frame yields null.
                if (buffer.Remaining < length) return null;
                var data = new byte[length];
                buffer.Get(data, 0, data.Length);

                // XOR of every byte except the last, the same checksum DeviceDataEncoder writes.
                var verify = (byte)0x00;
                for (var i = 0; i < data.Length - 1; i++)
                {
                    verify ^= data[i];
                }

                if (verify != data.Last()) return null;

                if (type == PhysiologyData) return GetPhysiologyData(data);

                var subType = data[4];
                var realtype = (DeviceDataType)Enum.ToObject(typeof(DeviceDataType), subType);
                // The payload starts at index 6 and excludes the seven framing bytes, so a
                // declared length of 8 gives one payload byte.
                var realData = new byte[length - MinDecodableLength];
                Array.Copy(data, 6, realData, 0, realData.Length);

                switch (realtype)
                {
                    case DeviceDataType.Upgrade:
                        // A status byte of 0 means success, anything else failure.
                        if (realData.Length != 1) return null;
                        return new DecodeUpgradeData()
                        {
                            IsSucceed = realData[0] == 0 ? true : false
                        };
                    case DeviceDataType.DeviceID:
                        // The ID must be exactly 12 bytes, which is a declared length of 19.
                        if (realData.Length != 12) return null;
                        return new DecodeDeviceIDData()
                        {
                            UID = realData
                        };
                    case DeviceDataType.MacAddress:
                        // NUL padding is stripped from the decoded text.
                        return new DecodeMacAddressData()
                        {
                            MacAddress = Encoding.UTF8.GetString(realData).Replace("\0", "")
                        };
                    case DeviceDataType.Version:
                        return new DecodeVersionData()
                        {
                            Version = Encoding.UTF8.GetString(realData).Replace("\0", "")
                        };
                }

                // Sub-types without a case, including values outside the enum, yield null.
                return null;
            }
        }

        /// <summary>
        /// Physiology frames decode to null here; subclasses override this to read the seven-byte
        /// frame.
        /// </summary>
        protected virtual IDecodeData GetPhysiologyData(byte[] bytes)
        {
            return null;
        }
    }
}

/*
 * Decodes a 33-byte mattress frame into a DecodeData by reading fixed byte offsets and joining
 * big-endian byte pairs into counters.
 */
using BRARENEX.Device.Base.Codec;
using BRARENEX.Device.Mattress.Data;
using SelreLix.Core.Codec;

namespace BRARENEX.Device.Mattress.Codec
{
    public class DataDecoder:DeviceDataDecoder
    {
        public DataDecoder():base()
        {
            // Frame length is 33; the highest offset read below is 31.
            this.DataLength = 33;
        }

        protected override IDecodeData GetPhysiologyData(byte[] bytes)
        {
            // Breathing and heart rate invert the high byte and use integer division, so
            // bytes[20]=254 and bytes[21]=78 give (100+78)/89 = 2.
            return new DecodeData()
            {
                XHB = bytes[11] / 100f,
                Breathing = ((255 - bytes[20]) * 100 + bytes[21]) / 89,
                HeartRate = ((255 - bytes[22]) * 100 + bytes[23]) / 67,
                HXZT = bytes[27],
                BodyMovement = (bytes[28] << 8) + bytes[29],
                Shake = (bytes[30] << 8) + bytes[31],
                Id = (bytes[3] << 16) + (bytes[4] << 8) + bytes[5],
                Para1 = (bytes[6] << 8) + bytes[7],
                Para2 = (bytes[8] << 8) + bytes[9],
                OutOfBed = (bytes[18] << 8) + bytes[19]
            };
        }
    }
}

/*
 * Feeds a standard physiology frame and a FeiYan one, each 23 bytes, to the band DataDecoder in
 * one array. The decoder must return one object per frame, typed by kind. The keep-alive command
 * from DataEncoder is also checked.
 */
using System.Linq;
using BRARENEX.Device.Band.Codec;
using BRARENEX.Device.Band.Data;
using SelreLix.Core.Codec;
using Xunit;

namespace Core.Tests
{
    public class DeviceBandCodecTests
    {
        [Fact]
        public void DecodesDefaultAndFeiYanPackets()
        {
            IDataDecoder decoder = new DataDecoder();
            var standard = Frames.Physiology(23,
                (2, 0x00), (3, 5), (4, 0x01), (5, 0x02), (6, 0x03), (7, 0x04), (8, 0x05), (9, 0x06),
                (10, 0x01), (11, 0x72), (13, 2), (14, 0x02), (15, 0xEE), (16, 98), (18, 0x07), (19, 0x08), (21, 200));
            var feiYan = Frames.Physiology(23,
                (2, 0x81), (3, 7), (9, 72), (10, 97), (19, 0x01), (20, 0x6D), (21, 180));

            var decoded = decoder.Decode(standard.Concat(feiYan).ToArray());

            var data = Assert.IsType<DecodeData>(decoded[0]);
            // Bytes 10 and 11 hold 0x0172 = 370, which is expected back as 37.0.
            Assert.Equal(37.0f, data.Temperature);
            Assert.Equal(80.0, data.HeartRate, 6);
            // The movement values are byte 3, then the big-endian pairs at bytes 4 and 5, 6 and 7,
            // 8 and 9, and 18 and 19.
            Assert.Equal(new[] { 5, 0x0102, 0x0304, 0x0506, 0x0708 }, data.BodyMovementCollection);
            Assert.Equal((2, 98, 200), (data.BodyMovementLevel, data.BloodOxygen, data.Power));
            var fei = Assert.IsType<DecodeFeiYanData>(decoded[1]);
            Assert.Equal((7, 72, 97, 180), (fei.ID, fei.HeartRate, fei.BloodOxygen, fei.Power));
            // Bytes 19 and 20 hold 0x016D = 365, which is expected back as 36.5.
            Assert.Equal(36.5, fei.Temperature, 6);
        }

        [Fact]
        public void SendsTheKeepAliveCommandUnframed()
        {
            Assert.Equal(new byte[] { 0xAA, 0x2A, 0x01, 0x01 }, new DataEncoder().EncodeToByte(new EncodeKeepAliveData()));
        }
    }
}

/*
 * Decodes one 33-byte mattress physiology frame with the mattress DataDecoder and checks the
 * fields it yields. The shake switch goes through the base DeviceDataEncoder as one unframed byte.
 */
using BRARENEX.Device.Base.Codec;
using BRARENEX.Device.Mattress.Codec;
using BRARENEX.Device.Mattress.Data;
using SelreLix.Core.Codec;
using Xunit;

namespace Core.Tests
{
    public class DeviceMattressCodecTests
    {
        [Fact]
        public void DecodesAPhysiologyPacket()
        {
            IDataDecoder decoder = new DataDecoder();
            var frame = Frames.Physiology(33,
                (3, 0x01), (4, 0x02), (5, 0x03), (7, 9), (9, 4), (11, 150), (19, 1),
                (20, 240), (21, 102), (22, 215), (23, 20), (27, 1), (29, 16), (31, 2));

            var data = Assert.IsType<DecodeData>(Assert.Single(decoder.Decode(frame)));

            // Bytes 3 to 5 read big-endian: 0x010203 = 66051.
            Assert.Equal(66051, data.Id);
            // Byte 11 holds 150, which is expected back as 1.5.
            Assert.Equal(1.5f, data.XHB);
            Assert.Equal((18, 60), (data.Breathing, data.HeartRate));
            Assert.Equal((1, 16, 2), (data.HXZT, data.BodyMovement, data.Shake));
            Assert.Equal((9, 4, 1), (data.Para1, data.Para2, data.OutOfBed));
        }

        [Fact]
        public void SendsTheShakeSwitchAsOneByte()
        {
            var encoder = new DeviceDataEncoder();

            Assert.Equal(new byte[] { 1 }, encoder.EncodeToByte(new EncodeShakeData { IsOpen = true }));
            Assert.Equal(new byte[] { 0 }, encoder.EncodeToByte(new EncodeShakeData { IsOpen = false }));
        }
    }
}

/*
 * Checks the base device codec on AA BB frames built by Frames.Device. The decoder turns version
 * (type 0x10), device ID (0x19) and upgrade (0x0A) replies into typed objects. It keeps an
 * incomplete frame between Decode calls and drops noise and bad frames. The encoder frames
 * requests but sends other data as raw bytes.
 */
using System.Linq;
using System.Text;
using BRARENEX.Device.Base.Codec;
using BRARENEX.Device.Base.Data;
using SelreLix.Core.Codec;
using Xunit;

namespace Core.Tests
{
    public class DeviceBaseCodecTests
    {
        [Fact]
        public void DecodesVersionAndDeviceIdReplies()
        {
            IDataDecoder decoder = new DeviceDataDecoder();
            var uid = Enumerable.Range(1, 12).Select(i => (byte)i).ToArray();
            // The version payload ends in NUL padding, which the decoder must trim away to leave
            // "V1.2".
            var stream = Frames.Device(0x10, Encoding.UTF8.GetBytes("V1.2\0\0"))
                .Concat(Frames.Device(0x19, uid)).ToArray();

            var decoded = decoder.Decode(stream);

            Assert.Equal("V1.2", Assert.IsType<DecodeVersionData>(decoded[0]).Version);
            Assert.Equal(uid, Assert.IsType<DecodeDeviceIDData>(decoded[1]).UID);
        }

        [Fact]
        public void KeepsSplitFramesAndDropsBadOnes()
        {
            IDataDecoder decoder = new DeviceDataDecoder();
            var good = Frames.Device(0x0A, 0x00);
            var badChecksum = Frames.Device(0x0A, 0x01);
            badChecksum[badChecksum.Length - 1] ^= 0xFF;
            // Noise before a header, an unknown frame kind (AA 00) and a bad checksum are dropped.
            var stream = new byte[] { 0x13, 0xAA, 0x00 }.Concat(badChecksum).Concat(good).ToArray();

            // The good frame's last three bytes are held back, so the first call has nothing
            // complete and the second call finishes the frame.
            Assert.Empty(decoder.Decode(stream.Take(stream.Length - 3).ToArray()));
            var decoded = decoder.Decode(stream.Skip(stream.Length - 3).ToArray());

            Assert.True(Assert.IsType<DecodeUpgradeData>(Assert.Single(decoded)).IsSucceed);
        }

        [Fact]
        public void FramesRequestsAndSendsOtherDataRaw()
        {
            var encoder = new DeviceDataEncoder();

            // Length 0x0009 counts all nine bytes. Two zero payload bytes follow, then checksum
            // 08, the XOR of AA, BB, 00, 09 and 10.
            Assert.Equal(new byte[] { 0xAA, 0xBB, 0x00, 0x09, 0x10, 0x00, 0x00, 0x00, 0x08 }, encoder.EncodeToByte(new RequestVersionData()));
            Assert.Equal(Frames.Device(0x19), encoder.EncodeToByte(new RequestDeviceIDData()));
            // An empty firmware chunk carries only its CRC, whose register starts at 0x6363.
            Assert.Equal(Frames.Device(0x0A, 0x63, 0x63), encoder.EncodeToByte(new EncodeUpgradeData { Pack = new byte[0] }));
            Assert.Equal(new byte[] { 1, 2 }, encoder.EncodeToByte(new SplitUpgradePack { Pack = new byte[] { 1, 2 } }));
        }
    }
}

/*
 * Covers the WiFi box's text protocol. The encoder writes a fixed prefix, then the six fields each
 * closed by ';', then two empty fields. The decoder turns each reply into one ConfigRespData whose
 * success follows from an OK in the text.
 */
using System.Text;
using BRARENEX.Device.WifiBox;
using SelreLix.Core.Codec;
using Xunit;

namespace Core.Tests
{
    public class DeviceWifiBoxCodecTests
    {
        [Fact]
        public void EncodesTheConfigurationText()
        {
            var config = new ConfigData { BedMac = "B1", HandMac = "H1", WifiName = "home", WifiPwd = "pw", SSIPInfo = "host", PortInfo = "9886" };

            var bytes = new DataEncoder().EncodeToByte(config);

            Assert.Equal("BRARENEXB1;H1;home;pw;host;9886;;;", Encoding.UTF8.GetString(bytes));
        }

        [Fact]
        public void ReadsEachReplyAsSuccessWhenItSaysOk()
        {
            IDataDecoder decoder = new DataDecoder();

            var ok = Assert.IsType<ConfigRespData>(Assert.Single(decoder.Decode(Encoding.UTF8.GetBytes("Config OK\r\n"))));
            var failed = Assert.IsType<ConfigRespData>(Assert.Single(decoder.Decode(Encoding.UTF8.GetBytes("ERROR"))));

            Assert.True(ok.Succeed);
            // The message keeps the reply unchanged, line ending included.
            Assert.Equal("Config OK\r\n", ok.Message);
            Assert.False(failed.Succeed);
            Assert.Empty(decoder.Decode(new byte[0]));
        }
    }
}

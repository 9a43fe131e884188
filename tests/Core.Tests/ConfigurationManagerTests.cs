/*
 * Writes a string, an int and a bool through one FileConfigurationManager, then opens a second one
 * on the same file and reads them back, so the values must reach the file. A key that was never
 * set returns the default passed to Get.
 */
using System.IO;
using SelreLix.Core.Configuration;
using Xunit;

namespace Core.Tests
{
    public class ConfigurationManagerTests
    {
        [Fact]
        public void ValuesSetSurviveANewInstance()
        {
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Settings.json");
            IConfigurationManager first = new FileConfigurationManager(file);
            first.Set("JSessionId", "abc");
            first.Set("LoginBoardType", 2);
            first.Set("PrivacyAgreedGlobal", true);

            IConfigurationManager second = new FileConfigurationManager(file);

            Assert.Equal("abc", second.Get("JSessionId", string.Empty));
            Assert.Equal(2, second.Get("LoginBoardType", 0));
            Assert.True(second.Get("PrivacyAgreedGlobal", false));
            Assert.Equal("0.0,0", second.Get("CurrentAudioVersion", "0.0,0"));
            Directory.Delete(Path.GetDirectoryName(file), true);
        }
    }
}

/*
 * Asks the backend replacement for URLs of two audio files through OSSClientUrlAPI.Instance.
 * Assert.Collection demands exactly two URLs, in the requested order, each with its file name
 * followed by an Expires query.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SolsaTor.Core.Audio;
using SolsaTor.Core.Web;
using Xunit;

namespace CoreControllers.Tests
{
    [Collection("Backend")]
    public class AudioTests
    {
        [Fact]
        public async Task FetchesTheOssUrlList()
        {
            var response = await OSSClientUrlAPI.Instance.GetOSSClientUrlListAsync(new List<string> { "rain.mp3", "wave.mp3" }, OSType.Android);

            Assert.Equal(ErrorCode.Success, response.Code);
            Assert.Collection(response.Response.list,
                url => Assert.Contains("/rain.mp3?Expires=", url),
                url => Assert.Contains("/wave.mp3?Expires=", url));
        }
    }
}

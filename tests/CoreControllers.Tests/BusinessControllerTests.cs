/*
 * Resolves the channel through the singleton BusinessController against the shared backend
 * fixture, once by channel code and once by a typed server address. Each test checks what the
 * controller remembers and where RestAPIHelper sends requests afterwards.
 */
using System.Threading.Tasks;
using SolsaTor.Core.Business;
using SolsaTor.Core.Web;
using Xunit;

namespace CoreControllers.Tests
{
    [Collection("Backend")]
    public class BusinessControllerTests
    {
        private readonly BackendFixture _backend;

        public BusinessControllerTests(BackendFixture backend) => _backend = backend;

        [Fact]
        public async Task FetchesTheChannelInfoByChannelCode()
        {
            var business = BusinessController.Instance;

            var response = await business.CheckAndGetChannelInfoAsync("clinic");

            Assert.Equal(ErrorCode.Success, response.Code);
            Assert.Equal("Clinic", response.Response.channelName);
            Assert.Equal("clinic", business.GetChannelCodeOrServerAddress());
            Assert.Equal("7", business.ChannelId);
            Assert.True(business.EnablePwd);
            // No channel address: requests stay on the server the code was resolved on.
            Assert.Equal(_backend.Address, RestAPIHelper.URI_HTTPS);
        }

        [Fact]
        public async Task ATypedServerAddressBecomesTheServerOfEveryRequest()
        {
            var business = BusinessController.Instance;
            var typed = _backend.Address.Replace("http://", "");

            var response = await business.CheckAndGetChannelInfoAsync(typed);

            Assert.Equal(ErrorCode.Success, response.Code);
            Assert.Equal(_backend.Address, business.GetChannelCodeOrServerAddress());
            Assert.Equal(_backend.Address, RestAPIHelper.URI_HTTPS);
            // The channel code the server reports is still learned when an address was typed.
            Assert.Equal("clinic", business.ChannelCode);
        }
    }
}

/*
 * Exercises MattressAPI's mattress calls against the shared backend fixture. Each test first
 * registers and logs in its own account through UserController, then passes the UUID that login
 * set to the device calls. The tests share the "Backend" collection, so they run against the same
 * backend state. Each uses its own user name and mattress id to keep their records apart.
 */
using System.Threading.Tasks;
using SolsaTor.Core.Mattress;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using Xunit;

namespace CoreControllers.Tests
{
    [Collection("Backend")]
    public class DeviceTests
    {
        private readonly BackendFixture _backend;

        public DeviceTests(BackendFixture backend) => _backend = backend;

        /// <summary>
        /// Registers and then logs in with the same password. The UUID is read from the singleton
        /// after the login, so callers get the account that this login made current.
        /// </summary>
        private static async Task<string> LogInAsync(string name)
        {
            await UserController.Instance.PwdRegisterAsync(name, "secret7");
            await UserController.Instance.PwdLoginAsync(name, "secret7");
            return UserController.Instance.UserUUID;
        }

        [Fact]
        public async Task ChecksAndBindsAMattress()
        {
            var uuid = await LogInAsync("bind_user");

            var check = await MattressAPI.Instance.CheckMattressDevice("M100", "2.0");
            // Checking with version 2.0 reports an update to 2.1, while binding with 2.1 reports
            // none, so both update assertions below depend on the version strings passed here.
            var bind = await MattressAPI.Instance.CheckAndBindMattress(uuid, "M100", "C4:7F:51:00:00:01", "CPU1", "2.1");

            Assert.Equal(ErrorCode.Success, check.Code);
            Assert.Equal("2.1", check.Response.update.version);
            Assert.Equal(ErrorCode.Success, bind.Code);
            Assert.False(bind.Response.coupon_used);
            Assert.Null(bind.Response.update);
        }

        [Fact]
        public async Task StartsAndStopsAMattressSession()
        {
            var uuid = await LogInAsync("session_mattress_user");
            await MattressAPI.Instance.CheckAndBindMattress(uuid, "M200", "C4:7F:51:00:00:02", "CPU1", "2.1");

            var start = await MattressAPI.Instance.StartUseMattress(uuid, "M200");
            var stop = await MattressAPI.Instance.StopUseMattress(uuid, "M200");
            // A second stop on a session already stopped must fail and carry a message, so the
            // backend has to track whether a session is running.
            var stopAgain = await MattressAPI.Instance.StopUseMattress(uuid, "M200");

            Assert.Equal(ErrorCode.Success, start.Code);
            Assert.Equal(ErrorCode.Success, stop.Code);
            Assert.NotEqual(ErrorCode.Success, stopAgain.Code);
            Assert.False(string.IsNullOrEmpty(stopAgain.Message));
        }
    }
}

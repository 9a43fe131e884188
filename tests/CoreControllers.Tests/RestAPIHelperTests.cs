/*
 * Checks how RestAPIHelper handles replies. A successful login leaves a session id in the
 * fixture's configuration, and later calls send it. Session errors are published as LogoutEvent
 * through the EventBus and clear the current user. A non-200 status or a transport exception comes
 * back as a NetworkError result and is published as ExceptionEvent. Each test that subscribes to
 * the bus unsubscribes in finally, so its handler does not see events from later tests in the
 * shared collection.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using RestSharp;
using SelreLix.Core.Events;
using SolsaTor.Core.HCService;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using Xunit;

namespace CoreControllers.Tests
{
    [Collection("Backend")]
    public class RestAPIHelperTests
    {
        private readonly BackendFixture _backend;

        public RestAPIHelperTests(BackendFixture backend) => _backend = backend;

        [Fact]
        public async Task SuccessStoresTheSessionTheNextCallsSend()
        {
            var users = UserController.Instance;
            await users.PwdRegisterAsync("session_user", "secret5");
            await users.PwdLoginAsync("session_user", "secret5");

            // The session id is kept in the configuration under JSessionId, and the test expects
            // 32 uppercase hex characters there.
            string session = _backend.Configuration.Get("JSessionId", string.Empty);
            var info = await HCServiceController.Instance.GetUserInfoAsync();

            Assert.Matches("^[0-9A-F]{32}$", session);
            Assert.Equal(ErrorCode.Success, info.Code);
        }

        [Fact]
        public async Task NotLoggedInAndKickedOutPublishTheLogoutEvent()
        {
            var users = UserController.Instance;
            await users.PwdRegisterAsync("kicked_user", "secret6");
            await users.PwdLoginAsync("kicked_user", "secret6");
            var uuid = users.UserUUID;
            var codes = new List<ErrorCode>();
            // Collects the code of each LogoutEvent published while the test runs; the returned
            // token is what finally uses to unsubscribe.
            var token = EventBus.Instance.Subscribe<LogoutEvent>(e => codes.Add(e.Code));
            try
            {
                // The same account signs in on another phone.
                using (var other = new HttpClient())
                    await other.GetStringAsync($"{RestAPIHelper.URI_HTTPS}/{RestAPIHelper.URI_PROJECT}/login/login?userName=kicked_user&password={UserController.EncryptString("secret6kicked_user")}");
                // The login made on the other client replaces this client's session, so this call
                // is expected to come back as kicked out.
                var kicked = await HCServiceController.Instance.GetCouponsAsync(uuid);

                // Clearing the stored session id makes the next call go out without a session,
                // which the backend answers as not logged in.
                _backend.Configuration.Set("JSessionId", string.Empty);
                var notLoggedIn = await HCServiceController.Instance.GetCouponsAsync(uuid);

                Assert.Equal(ErrorCode.LOGIN_MSG_KICKOUT, kicked.Code);
                Assert.Equal(ErrorCode.LOGIN_MSG_NOLOGIN, notLoggedIn.Code);
                // HCServiceController's own user-info fetch after a login may add one more.
                Assert.Contains(ErrorCode.LOGIN_MSG_KICKOUT, codes);
                Assert.Contains(ErrorCode.LOGIN_MSG_NOLOGIN, codes);
                // Handling a logout code also resets the controller's UUID and drops its user
                // info.
                Assert.Equal(string.Empty, users.UserUUID);
                Assert.Null(users.CurrentUserInfo);
            }
            finally
            {
                EventBus.Instance.Unsubscribe(token);
            }
        }

        [Fact]
        public async Task ANon200ReplyAndAnExceptionGiveTheirMessages()
        {
            var reported = new List<ExceptionEvent>();
            var token = EventBus.Instance.Subscribe<ExceptionEvent>(reported.Add);
            // Binding to port 0 lets the system pick a free port, and stopping the listener at
            // once leaves nothing listening there, so the request below is refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            try
            {
                // A path the backend does not serve gives a non-200 status, which the helper turns
                // into NetworkError with the status name in brackets in the message.
                var notFound = await RestAPIHelper.ExecuteRestAPIAsync<object>(
                    new RestClient($"{RestAPIHelper.URI_HTTPS}/{RestAPIHelper.URI_PROJECT}/nothing/here"), new RestRequest(Method.GET), "NotServed");
                // A refused connection gives an exception instead of a status, so the message
                // carries 0 and the exception is kept on the result.
                var refused = await RestAPIHelper.ExecuteRestAPIAsync<object>(
                    new RestClient($"http://127.0.0.1:{closedPort}/{RestAPIHelper.URI_PROJECT}/login/login"), new RestRequest(Method.GET), "Refused");

                Assert.Equal(ErrorCode.NetworkError, notFound.Code);
                Assert.Equal("网络不给力，稍后再试试吧(NotFound)", notFound.Message);
                Assert.Equal(ErrorCode.NetworkError, refused.Code);
                Assert.IsType<WebException>(refused.Exception);
                Assert.Equal("网络不给力，稍后再试试吧(0)", refused.Message);
                // Exactly two ExceptionEvents are expected, in call order: the first is built from
                // the API name and status, and the second carries the very exception object stored
                // on the result.
                Assert.Collection(reported,
                    e => Assert.StartsWith("Call NotServed Failed. StatusCode: NotFound", e.Message),
                    e => Assert.Same(refused.Exception, e.Exception));
            }
            finally
            {
                EventBus.Instance.Unsubscribe(token);
            }
        }
    }
}

/*
 * Covers UserController's SMS login, password registration, password login and profile calls
 * against the shared backend. The tests check both the returned responses and the state the
 * singleton keeps afterwards: CurrentUserInfo, UserUUID and LatestLoginType. Each test uses its
 * own phone number or user name, because the backend keeps accounts across the tests of the
 * collection.
 */
using System;
using System.Threading.Tasks;
using SolsaTor.Core.User;
using SolsaTor.Core.Users.Enums;
using SolsaTor.Core.Web;
using Xunit;

namespace CoreControllers.Tests
{
    [Collection("Backend")]
    public class UserControllerTests
    {
        private readonly BackendFixture _backend;

        public UserControllerTests(BackendFixture backend) => _backend = backend;

        [Fact]
        public async Task LogsInWithPhoneAndSmsCode()
        {
            var users = UserController.Instance;
            Assert.Equal(ErrorCode.Success, (await users.SendVCodeAsync("13900000001")).Code);

            // The third argument is the channel code, and the SMS code is the one the fixture
            // holds for this number.
            var login = await users.VCodeLoginAsync("13900000001", _backend.SmsCode("13900000001"), "clinic");

            Assert.Equal(ErrorCode.Success, login.Code);
            Assert.Equal("13900000001", users.CurrentUserInfo.MobilePhone);
            Assert.Equal(login.Response.user.uuid, users.UserUUID);
            Assert.Equal(LoginType.MobilePhone, users.LatestLoginType);
        }

        [Fact]
        public async Task RegistersAnAccount()
        {
            var register = await UserController.Instance.PwdRegisterAsync("reg_user", "secret1", "clinic");

            Assert.Equal(ErrorCode.Success, register.Code);
            Assert.Equal("reg_user", register.Response.user.user_name);
            Assert.Equal("clinic", register.Response.user.channel_code);
        }

        [Fact]
        public async Task LogsInWithPassword()
        {
            var users = UserController.Instance;
            await users.PwdRegisterAsync("pwd_user", "secret2");

            // A wrong password comes back as LOGIN_MSG_USERNAME with a message, and the correct
            // login after it still succeeds.
            var wrong = await users.PwdLoginAsync("pwd_user", "secret3");
            var login = await users.PwdLoginAsync("pwd_user", "secret2");

            Assert.Equal(ErrorCode.LOGIN_MSG_USERNAME, wrong.Code);
            Assert.False(string.IsNullOrEmpty(wrong.Message));
            Assert.Equal(ErrorCode.Success, login.Code);
            Assert.Equal("pwd_user", users.CurrentUserInfo.UserName);
            Assert.Equal(LoginType.UserName, users.LatestLoginType);
        }

        [Fact]
        public async Task UpdatesAndReadsTheUserInfo()
        {
            var users = UserController.Instance;
            await users.PwdRegisterAsync("info_user", "secret4");
            await users.PwdLoginAsync("info_user", "secret4");
            var birth = new DateTime(1990, 5, 6);

            // Height and weight go as strings. The location enum is stored as an address text, so
            // the assertion below compares it with AddressHelper's text for the same value.
            var update = await users.UpdateUserInfoAsync(users.UserUUID, "Lin", Gender.Female, birth, UserLocation.BigCity, "1.70", "60");
            // Reads the user back, so CurrentUserInfo holds what the backend stored rather than
            // only what was sent.
            var read = await users.GetSyncUserInfoAsync();

            Assert.Equal(ErrorCode.Success, update.Code);
            Assert.Equal(ErrorCode.Success, read.Code);
            var user = users.CurrentUserInfo;
            Assert.Equal("Lin", user.NickName);
            Assert.Equal(Gender.Female, user.Gender);
            Assert.Equal(birth, user.Birth);
            Assert.Equal(AddressHelper.GetAddress(UserLocation.BigCity), user.UserLocation);
            Assert.Equal("1.70", user.Height);
            // With nickname, gender, birth, location and height set, IsInfoEmpty reports the
            // profile as filled.
            Assert.False(users.IsInfoEmpty(user));
        }
    }
}

/*
 * Drives the user module's login screens against the backend fixture's process, acting as the user
 * would. Each test starts a TestApp on a navigation URI through ScreenTest.StartAsync, sets
 * view-model properties, executes commands, and then waits for the snackbar text, dialog or page
 * that the module shows. Channel, device and signed-in user live in the process-wide
 * BusinessController and UserController, so a test that needs a channel sets it first with
 * UseChannelAsync. SMS codes come from the backend's printed output through Backend.SmsCode.
 */
using System.IO;
using System.Threading.Tasks;
using SelreLix.Core.Configuration;
using SelreLix.Core.Events;
using SolsaTor.Core.Business;
using SolsaTor.Core.User;
using SolsaTor.Core.Users.Enums;
using SolsaTor.Core.Web;
using SolsaTor.Module.User.Controls;
using SolsaTor.Module.User.ViewModels;
using SolsaTor.Module.User.Views;
using SolsaTor.Module.Users.Events;
using SolsaTor.Module.Users.ViewModels;
using SolsaTor.Module.Users.Views;
using Xamarin.Forms;
using XF.Material.Forms.UI.Dialogs;
using Xunit;

namespace UserModule.Tests
{
    public class LoginTests : ScreenTest
    {
        public LoginTests(BackendFixture backend) : base(backend)
        {
        }

        [Fact]
        public async Task AgreeingToPrivacy_OpensTheFirstPage_AndIsKeptForTheNextStart()
        {
            // A fresh install's settings.
            var settings = new FileConfigurationManager(Path.Combine(Backend.DataDirectory, Path.GetRandomFileName()));
            // The handler only records that the module published AgreePrivacyEvent, and it is
            // unsubscribed before the asserts.
            bool agreed = false;
            var token = EventBus.Instance.Subscribe<AgreePrivacyEvent>(e => agreed = true, "");
            // On a fresh settings file GetFirstPage names the privacy page, and StartAsync asserts
            // that PrivacyPage is what is shown.
            var page = await StartAsync<PrivacyPage>("NavigationPage/" + SolsaTor.Module.User.UserModule.GetFirstPage(), settings);

            ViewModel<PrivacyPageViewModel>(page).AgreeCommand.Execute(null);

            // Only leaving the privacy page is checked, not which page follows.
            await WaitUntilAsync(() => !(CurrentPage is PrivacyPage), "the first page");
            EventBus.Instance.Unsubscribe(token);
            Assert.True(agreed);
            // A new TestApp on the same settings file runs UserModule.Init again, like a second
            // start, so GetFirstPage now reflects the stored agreement.
            new TestApp(settings);
            Assert.NotEqual("PrivacyPage", SolsaTor.Module.User.UserModule.GetFirstPage());
        }

        [Fact]
        public async Task SetsTheChannelCode_ThenTheServerAddressAndDeviceCode()
        {
            var login = await StartAsync<LoginPage>("NavigationPage/LoginPage");
            ViewModel<LoginPageViewModel>(login).NavigateCommand.Execute("ChannelInfoPage");
            var channel = ViewModel<ChannelInfoPageViewModel>(await WaitForPageAsync<ChannelInfoPage>());

            // The backend refuses this code with a failure snackbar, and the page stays open for a
            // second try.
            channel.ChannelCode = "nowhere";
            channel.ConfirmCommand.Execute(null);
            await WaitForSnackbarAsync("用户专属码设置失败: 单位代码无效");
            channel.ChannelCode = "demo";
            channel.ConfirmCommand.Execute(null);

            await WaitForSnackbarAsync("用户专属码设置成功");
            // After a valid code the module returns to LoginPage, with the demo channel's phone
            // login switched on.
            Assert.IsType<LoginPage>(CurrentPage);
            Assert.Equal("demo", BusinessController.Instance.ChannelCode);
            Assert.True(BusinessController.Instance.EnablePhone);

            // Without a device code the device login page asks for the server and the device.
            var pwdLogin = await StartAsync<PwdLoginPage>("NavigationPage/PwdLoginPage");
            // PwdLoginPage opens ServerAndDevcodePage on its own because no device code is set
            // yet.
            var server = ViewModel<ServerAndDevcodePageViewModel>(await WaitForPageAsync<ServerAndDevcodePage>());
            server.ServerURL = Backend.Address;
            server.DeviceCode = "DEV002";
            server.OKCommand.Execute(null);

            await WaitForSnackbarAsync("设备信息配置成功");
            // Same, not IsType: the user must come back to the original device login page, not a
            // new instance.
            Assert.Same(pwdLogin, CurrentPage);
            Assert.Equal("DEV002", BusinessController.Instance.DevCode);
            // Setting device DEV002 changes the channel to office, replacing the demo channel set
            // earlier in this test.
            Assert.Equal("office", BusinessController.Instance.ChannelCode);
            // With a server address set, that address takes the channel code's place, and
            // RestAPIHelper's HTTPS address follows it.
            Assert.Equal(Backend.Address, BusinessController.Instance.GetChannelCodeOrServerAddress());
            Assert.Equal(Backend.Address, RestAPIHelper.URI_HTTPS);
            // Leaves the scan board, which stops polling for a scan.
            ViewModel<PwdLoginPageViewModel>(pwdLogin).SwitchLoginTypeCommand.Execute("UserName");
        }

        [Fact]
        public async Task LogsInBySmsCode_AfterRefusingAnEmptyPhoneNumber()
        {
            // The channel is set through the controller, so this test does not pass through the
            // channel page.
            await UseChannelAsync("demo");
            var login = ViewModel<LoginPageViewModel>(await StartAsync<LoginPage>("NavigationPage/LoginPage"));
            Assert.True(login.EnablePhone);

            // An empty number is refused before any request, and the login command stays disabled.
            login.MobilePhone = "";
            login.RequestVCodeCommand.Execute(null);
            await WaitForSnackbarAsync("请输入正确的手机号码");
            Assert.False(login.LoginCommand.CanExecute(null));

            login.MobilePhone = "13900000101";
            login.RequestVCodeCommand.Execute(null);
            (await WaitForDialogAsync<MaterialAlertDialog>()).Confirm();
            await WaitForSnackbarAsync("短信验证码已发送");
            Assert.True(login.IsTracking);
            // SmsCode returns the next code printed for this phone that has not been read yet.
            login.VCode = Backend.SmsCode("13900000101");
            login.LoginCommand.Execute(null);

            // A new account goes on to fill in its profile.
            await WaitForPageAsync<UpdateUserInfoPage>();
            Assert.Equal("13900000101", UserController.Instance.CurrentUserInfo.MobilePhone);
            Assert.Equal(LoginType.MobilePhone, UserController.Instance.LatestLoginType);
        }

        [Fact]
        public async Task LogsInByPassword_OnTheDeviceLoginPage()
        {
            // With a device code the device login page opens directly, skipping the server page.
            await UseChannelAsync("office", "DEV002");
            // The account is registered through the controller so that the page under test only
            // signs in.
            Assert.Equal(ErrorCode.Success, (await UserController.Instance.PwdRegisterAsync("pwd_user", "secret1", "office")).Code);
            var page = await StartAsync<PwdLoginPage>("NavigationPage/PwdLoginPage");
            var login = ViewModel<PwdLoginPageViewModel>(page);
            // Switching to user name also leaves the scan board.
            login.SwitchLoginTypeCommand.Execute("UserName");
            // The background pictures turn while the page is shown.
            var pictures = page.FindByName<AutoCarouselView>("autoCarouselView");
            // A short interval makes the first turn come soon enough for the wait below.
            pictures.ScrollInterval = 20;
            await WaitUntilAsync(() => pictures.Position > 0, "the pictures turned");

            login.UserName = "pwd_user";
            login.Password = "secret2";
            login.LoginCommand.Execute(null);
            await WaitForSnackbarAsync("登录失败: 用户名或密码错误");
            login.Password = "secret1";
            login.LoginCommand.Execute(null);

            await WaitForPageAsync<UpdateUserInfoPage>();
            // and stop once it is left (a turn already posted to the main thread may still land).
            await Task.Delay(100);
            int position = pictures.Position;
            await Task.Delay(200);
            Assert.Equal(position, pictures.Position);
            Assert.Equal("pwd_user", UserController.Instance.CurrentUserInfo.UserName);
            Assert.Equal(LoginType.UserName, UserController.Instance.LatestLoginType);
        }

        [Fact]
        public async Task ThePasswordChannelsLoginPage_RefusesAWrongPassword_AndRegistersAndSignsIn()
        {
            await UseChannelAsync("office");
            var login = ViewModel<LoginPageViewModel>(await StartAsync<LoginPage>("NavigationPage/LoginPage"));
            // The office channel has no phone login and offers registration instead.
            Assert.False(login.EnablePhone);
            Assert.True(login.EnableReg);

            login.UserName = "new_user";
            login.Password = "secret3";
            // An unknown user gets a dialog first, and the error snackbar only after it is
            // confirmed.
            login.LoginCommand.Execute(null);
            (await WaitForDialogAsync<MaterialAlertDialog>()).Confirm();
            await WaitForSnackbarAsync("用户名或密码错误");
            login.RegisterCommand.Execute(null);
            var registration = ViewModel<RegistrationPageViewModel>(await WaitForPageAsync<RegistrationPage>());

            registration.UserName = "new_user";
            registration.Password = "secret3";
            // Mismatched passwords are refused before anything reaches the backend.
            registration.RePassword = "secret4";
            registration.RegisterUserCommand.Execute(null);
            await WaitForSnackbarAsync("两次密码不一致，请重新输入");
            registration.RePassword = "secret3";
            registration.RegisterUserCommand.Execute(null);

            await WaitForSnackbarAsync("用户注册成功");
            await WaitForPageAsync<UpdateUserInfoPage>();
            Assert.Equal("new_user", UserController.Instance.CurrentUserInfo.UserName);
        }
    }
}

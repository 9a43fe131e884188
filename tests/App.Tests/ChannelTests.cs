using System;
using System.Linq;
using System.Threading.Tasks;
using Prism.Ioc;
using Prism.Navigation;
using Rg.Plugins.Popup.Services;
using SolsaTor.Module.User.ViewModels;
using SolsaTor.Module.User.Views;
using SolsaTor.Module.Users.ViewModels;
using SolsaTor.Module.Users.Views;
using XF.Material.Forms.UI.Dialogs;
using Xunit;
using static App.Tests.StartedApp;

namespace App.Tests
{
    /// <summary>The channel and device-code pages through the app's own registrations, popup navigation among them.</summary>
    public class ChannelTests : IDisposable
    {
        private readonly StartedApp _phone = new StartedApp();

        [Fact]
        public async Task OnAFreshInstall_AValidChannelCodeLeadsToTheLoginPage_AndTheLoginPagesLinkComesBackToIt()
        {
            var privacy = Assert.IsType<PrivacyPage>(await _phone.StartAsync());
            ViewModel<PrivacyPageViewModel>(privacy).AgreeCommand.Execute(null);
            var channelPage = await WaitForPageAsync<ChannelInfoPage>();
            var channel = ViewModel<ChannelInfoPageViewModel>(channelPage);

            channel.ChannelCode = "nowhere";
            channel.ConfirmCommand.Execute(null);
            await _phone.WaitForSnackbarAsync("用户专属码设置失败: 单位代码无效");
            Assert.Same(channelPage, CurrentPage);

            channel.ChannelCode = "demo";
            channel.ConfirmCommand.Execute(null);
            await _phone.WaitForSnackbarAsync("用户专属码设置成功");
            var login = await WaitForPageAsync<LoginPage>();

            ViewModel<LoginPageViewModel>(login).NavigateCommand.Execute("ChannelInfoPage");
            ViewModel<ChannelInfoPageViewModel>(await WaitForPageAsync<ChannelInfoPage>()).ConfirmCommand.Execute(null);
            await _phone.WaitForSnackbarAsync("用户专属码设置成功");
            Assert.Same(login, await WaitForPageAsync<LoginPage>());
            await WaitUntilAsync(() => !MaterialDialog.Pending.OfType<MaterialLoadingDialog>().Any(), "the loading dialog to close");
        }

        [Fact]
        public async Task TheDeviceCodePopupOpensOverThePasswordLoginPage_AndClosesOnSuccess()
        {
            await _phone.StartAsync();
            await _phone.App.Container.Resolve<INavigationService>().NavigateAsync("/NavigationPage/PwdLoginPage");
            var popup = await WaitForPageAsync<ServerAndDevcodePage>();
            Assert.Contains(popup, PopupNavigation.Instance.PopupStack);
            var server = ViewModel<ServerAndDevcodePageViewModel>(popup);

            server.ServerURL = _phone.Backend.Address;
            server.DeviceCode = "DEV001";
            server.OKCommand.Execute(null);

            await _phone.WaitForSnackbarAsync("设备信息配置成功");
            await WaitForPageAsync<PwdLoginPage>();
            Assert.DoesNotContain(popup, PopupNavigation.Instance.PopupStack);
        }

        public void Dispose() => _phone.Dispose();
    }
}

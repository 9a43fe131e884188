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
    public class ChannelTests
    {
        [Fact]
        public Task OnAFreshInstall_AValidChannelCodeLeadsToTheLoginPage_AndTheLoginPagesLinkComesBackToIt() => OwnProcess.RunAsync<ChannelTests>(async phone =>
        {
            var privacy = Assert.IsType<PrivacyPage>(await phone.StartAsync());
            ViewModel<PrivacyPageViewModel>(privacy).AgreeCommand.Execute(null);
            var channelPage = await WaitForPageAsync<ChannelInfoPage>();
            var channel = ViewModel<ChannelInfoPageViewModel>(channelPage);

            channel.ChannelCode = "nowhere";
            channel.ConfirmCommand.Execute(null);
            await phone.WaitForSnackbarAsync("用户专属码设置失败: 单位代码无效");
            Assert.Same(channelPage, CurrentPage);
            await WaitUntilAsync(() => !MaterialDialog.Pending.OfType<MaterialLoadingDialog>().Any(), "the loading dialog to close");
            await Task.Delay(100);

            channel.ChannelCode = "demo";
            channel.ConfirmCommand.Execute(null);
            await phone.WaitForSnackbarAsync("用户专属码设置成功");
            var login = await WaitForPageAsync<LoginPage>();

            ViewModel<LoginPageViewModel>(login).NavigateCommand.Execute("ChannelInfoPage");
            ViewModel<ChannelInfoPageViewModel>(await WaitForPageAsync<ChannelInfoPage>()).ConfirmCommand.Execute(null);
            await phone.WaitForSnackbarAsync("用户专属码设置成功");
            Assert.Same(login, await WaitForPageAsync<LoginPage>());
            await WaitUntilAsync(() => !MaterialDialog.Pending.OfType<MaterialLoadingDialog>().Any(), "the loading dialog to close");
        });

        [Fact]
        public Task TheDeviceCodePopupOpensOverThePasswordLoginPage_AndClosesOnSuccess() => OwnProcess.RunAsync<ChannelTests>(async phone =>
        {
            await phone.StartAsync();
            await phone.App.Container.Resolve<INavigationService>().NavigateAsync("/NavigationPage/PwdLoginPage");
            var popup = await WaitForPageAsync<ServerAndDevcodePage>();
            Assert.Contains(popup, PopupNavigation.Instance.PopupStack);
            var server = ViewModel<ServerAndDevcodePageViewModel>(popup);

            server.ServerURL = phone.Backend.Address;
            server.DeviceCode = "DEV001";
            server.OKCommand.Execute(null);

            await phone.WaitForSnackbarAsync("设备信息配置成功");
            await WaitForPageAsync<PwdLoginPage>();
            Assert.DoesNotContain(popup, PopupNavigation.Instance.PopupStack);
        });
    }
}

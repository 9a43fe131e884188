using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using evvevo.ViewModels;
using evvevo.Views;
using Prism.Ioc;
using Prism.Navigation;
using SolsaTor.Core.HCService;
using SolsaTor.Core.User;
using SolsaTor.Core.Users.Enums;
using SolsaTor.Module.User.Controls;
using SolsaTor.Module.User.ViewModels;
using SolsaTor.Module.User.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static App.Tests.StartedApp;

namespace App.Tests
{
    /// <summary>A new user's first run, the my tab and logging out, through the app's own pages.</summary>
    public class UserTests
    {
        /// <summary>SMS login as a new phone, the profile filled in, the questionnaire closed.</summary>
        private static async Task<MainPage> SignUpAsync(StartedApp phone, string number)
        {
            var page = Assert.IsType<UpdateUserInfoPage>(await phone.SignInBySmsAsync(number));
            var profile = ViewModel<UpdateUserInfoPageViewModel>(page);
            profile.NickName = "Lin";
            profile.Gender = Gender.Female;
            var address = page.FindByName<CustomAddressPicker>("AddressPicker");
            address.IsOpen = true;
            address.SelectedItem = new ObservableCollection<object> { "农村", "二类农村" };
            ((IButtonController)Descendants(address).OfType<Button>().Single(b => b.Text == "确定")).SendClicked();
            profile.SaveCommand.Execute(null);
            ViewModel<SimpleQAPageViewModel>(await WaitForPageAsync<SimpleQAPage>()).InvokeActionCommand.Execute(null);
            return await WaitForPageAsync<MainPage>();
        }

        [Fact]
        public Task ANewUser_ReachesTheMainPageInTheRunOfTheSignUp_WithTheSignInPagesCleared() => OwnProcess.RunAsync<UserTests>(async phone =>
        {
            var main = await SignUpAsync(phone, "13900000301");

            Assert.Equal(3, Descendants(main).OfType<Syncfusion.XForms.TabView.SfTabItem>().Count());
            Assert.Single(main.Navigation.NavigationStack);
            Assert.Empty(main.Navigation.ModalStack);
        });

        [Fact]
        public Task TheThemeSwitch_RunsOnTheMainPage_AndAgain() => OwnProcess.RunAsync<UserTests>(async phone =>
        {
            var main = await SignUpAsync(phone, "13900000303");
            var my = Assert.IsType<MyViewModel>(Descendants(main).OfType<MyView>().Single().BindingContext);

            my.ChangeThemeCommand.Execute(null);
            Assert.Equal(Color.FromHex("#001E46"), (Color)Xamarin.Forms.Application.Current.Resources["PrimaryBackgroundColor"]);
            Assert.Equal(Color.FromHex("#FF4A4A"), (Color)Xamarin.Forms.Application.Current.Resources["Red"]);
            my.ChangeThemeCommand.Execute(null);
            Assert.IsType<Style>(Xamarin.Forms.Application.Current.Resources["SfButtonStyle"]);
        });

        [Fact]
        public Task TheVipCard_ShowsTheUsersStatus() => OwnProcess.RunAsync<UserTests>(async phone =>
        {
            var main = await SignUpAsync(phone, "13800000000");
            var my = Descendants(main).OfType<MyView>().Single();
            Assert.Equal(("普通用户", "开通会员"), (my.FindByName<Label>("labelVip").Text, my.FindByName<Syncfusion.XForms.Buttons.SfButton>("btnVip").Text));

            // The coupon that the seed holds for this phone, used as its card on the coupon page does.
            Assert.Null((await HCServiceController.Instance.UseCoupon("FREE30")).Message);
            await HCServiceController.Instance.GetUserInfoAsync();
            var navigation = phone.App.Container.Resolve<INavigationService>();
            await navigation.NavigateAsync("CouponPage");
            await WaitUntilAsync(() => !XF.Material.Forms.UI.Dialogs.MaterialDialog.Pending.Any(), "the coupons");
            await navigation.GoBackAsync();

            await WaitUntilAsync(() => my.FindByName<Label>("labelVip").Text == "会员vip", "the VIP card");
            Assert.Equal("立即续费", my.FindByName<Syncfusion.XForms.Buttons.SfButton>("btnVip").Text);
        });

        [Fact]
        public Task LoggingOut_AsksFirst_AndTheNextStartOpensTheLoginPage() => OwnProcess.RunAsync<UserTests>(async phone =>
        {
            var main = await SignUpAsync(phone, "13900000302");
            Assert.IsType<MyViewModel>(Descendants(main).OfType<MyView>().Single().BindingContext).EditUserInfoCommand.Execute(null);
            var edit = ViewModel<EditUserInfoPageViewModel>(await WaitForPageAsync<EditUserInfoPage>());

            edit.LogoutCommand.Execute(null);
            await WaitUntilAsync(() => PageDialog.Pending.Any(), "the alert");
            var alert = PageDialog.Pending.Single();
            Assert.Equal("是否要退出当前账号?", alert.Message);
            alert.Tap("取消");
            await Task.Delay(200);
            Assert.NotNull(UserController.Instance.CurrentUserInfo);
            Assert.IsType<EditUserInfoPage>(CurrentPage);

            edit.LogoutCommand.Execute(null);
            await WaitUntilAsync(() => PageDialog.Pending.Any(), "the alert");
            PageDialog.Pending.Single().Tap("退出");
            await WaitForPageAsync<MainPage>();
            Assert.Null(UserController.Instance.CurrentUserInfo);

            Assert.IsType<LoginPage>(await phone.StartAsync());
        });
    }
}

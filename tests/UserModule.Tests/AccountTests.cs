/*
 * Drives the user module's account screens from start to finish through the backend fixture. Each
 * test signs in with a phone number of its own, opens a page by navigation path, and sets
 * view-model properties or control selections. It then runs commands and waits for the page,
 * dialog, snackbar or user-info change that follows. Results are checked against
 * UserController.Instance.CurrentUserInfo, the signed-in user's state, which these flows update.
 * Every SMS code is read back from the backend for the number it was requested for.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using SolsaTor.Core.User;
using SolsaTor.Module.User.Controls;
using SolsaTor.Module.User.ViewModels;
using SolsaTor.Module.User.Views;
using SolsaTor.Module.Users.ViewModels;
using SolsaTor.Module.Users.Views;
using Syncfusion.SfPicker.XForms;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using XF.Material.Forms.UI.Dialogs;
using ZXing.Net.Mobile.Forms;
using Xunit;

namespace UserModule.Tests
{
    public class AccountTests : ScreenTest
    {
        public AccountTests(BackendFixture backend) : base(backend)
        {
        }

        [Fact]
        public async Task SavesTheProfileOfANewAccount()
        {
            // Signs in with a fresh number, so the profile page treats it as a new account.
            await SignInAsync("13900000201");
            var page = await StartAsync<UpdateUserInfoPage>("NavigationPage/UpdateUserInfoPage");
            var profile = ViewModel<UpdateUserInfoPageViewModel>(page);

            profile.NickName = "Lin";
            profile.Gender = Gender.Female;
            profile.Birth = new DateTime(1990, 5, 6);
            var address = page.FindByName<CustomAddressPicker>("AddressPicker");
            // The picker is opened, given a two-level selection, and confirmed through its OK
            // button, as a user would.
            address.IsOpen = true;
            address.SelectedItem = new ObservableCollection<object> { "农村", "二类农村" };
            TapOk(address);
            // Not awaited, so the test waits for the page the save leads to.
            profile.SaveCommand.Execute(null);

            await WaitForPageAsync<SimpleQAPage>();
            var user = UserController.Instance.CurrentUserInfo;
            Assert.Equal("Lin", user.NickName);
            Assert.Equal(Gender.Female, user.Gender);
            Assert.Equal(new DateTime(1990, 5, 6), user.Birth);
            // Only the last level of the address selection is stored.
            Assert.Equal("二类农村", user.UserLocation);
        }

        [Fact]
        public async Task EditsTheNickNameAndHeight_OnTheAccountPage()
        {
            await SignInAsync("13900000202");
            var page = await StartAsync<EditUserInfoPage>("NavigationPage/EditUserInfoPage");
            var account = ViewModel<EditUserInfoPageViewModel>(page);

            account.ChangeNickNameCommand.Execute(null);
            // The nickname command opens an input dialog, and confirming it saves the text.
            var input = await WaitForDialogAsync<MaterialInputDialog>();
            input.InputText = "Qiu";
            input.Confirm();
            // Saving is asynchronous, so the test polls until the user info shows the new
            // nickname.
            await WaitUntilAsync(() => UserController.Instance.CurrentUserInfo.NickName == "Qiu", "the new nickname");
            var height = page.FindByName<SfPicker>("HeightPicker");
            height.IsOpen = true;
            height.SelectedItem = "172cm";
            TapOk(height);

            // The picker's "172cm" is stored as "172", without the unit.
            await WaitUntilAsync(() => UserController.Instance.CurrentUserInfo.Height == "172", "the new height");
            Assert.Equal("Qiu", UserController.Instance.CurrentUserInfo.NickName);
        }

        [Fact]
        public async Task ShowsTheUsersQRCode()
        {
            await SignInAsync("13900000203");
            var account = ViewModel<EditUserInfoPageViewModel>(await StartAsync<EditUserInfoPage>("NavigationPage/EditUserInfoPage"));

            account.ShowQRCodeCommand.Execute(null);

            var page = await WaitForPageAsync<QRCodePage>();
            // The page fetches the code after opening, so the test waits until it is set before
            // reading the image.
            await WaitUntilAsync(() => !string.IsNullOrEmpty(ViewModel<QRCodePageViewModel>(page).QRCode), "the QR code");
            var image = page.FindByName<ZXingBarcodeImageView>("qrCodeView");
            Assert.Equal(UserController.Instance.CurrentUserInfo.QRCode, image.BarcodeValue);
            // A non-null result shows the barcode value can be encoded.
            Assert.NotNull(image.Encode());
        }

        [Fact]
        public async Task ChangesThePhoneNumber_AfterVerifyingTheOldOne()
        {
            await SignInAsync("13900000204");
            var account = ViewModel<EditUserInfoPageViewModel>(await StartAsync<EditUserInfoPage>("NavigationPage/EditUserInfoPage"));

            account.BindMobilePhoneCommand.Execute(null);
            var verify = ViewModel<VerifyMobilePhonePageViewModel>(await WaitForPageAsync<VerifyMobilePhonePage>());
            // The verify page is prefilled with the signed-in number.
            Assert.Equal("13900000204", verify.MobilePhone);
            verify.RequestVCodeCommand.Execute(null);
            // A code is requested first, then read from the backend for that number.
            verify.VCode = Backend.SmsCode("13900000204");
            verify.VCodeLoginCommand.Execute(null);
            var bind = ViewModel<BindNewMobilePageViewModel>(await WaitForPageAsync<BindNewMobilePage>());
            bind.MobilePhone = "13900000205";
            bind.RequestVCodeCommand.Execute(null);
            bind.VCode = Backend.SmsCode("13900000205");
            bind.BindMobilePhoneCommand.Execute(null);

            // Binding returns to the account page, and both the user controller and the account
            // view model's User show the new number.
            await WaitForPageAsync<EditUserInfoPage>();
            Assert.Equal("13900000205", UserController.Instance.CurrentUserInfo.MobilePhone);
            Assert.Equal("13900000205", account.User.MobilePhone);
        }

        [Fact]
        public async Task BindingAPhoneHeldByAnotherAccount_MergesTheTwoOnConfirm()
        {
            await SignInAsync("13900000206");
            // The first sign-in creates account 206; the second leaves 207 current, so 206 belongs
            // to another account.
            await SignInAsync("13900000207");
            var account = ViewModel<EditUserInfoPageViewModel>(await StartAsync<EditUserInfoPage>("NavigationPage/EditUserInfoPage"));
            account.BindMobilePhoneCommand.Execute(null);
            var verify = ViewModel<VerifyMobilePhonePageViewModel>(await WaitForPageAsync<VerifyMobilePhonePage>());
            verify.RequestVCodeCommand.Execute(null);
            verify.VCode = Backend.SmsCode("13900000207");
            verify.VCodeLoginCommand.Execute(null);
            var bind = ViewModel<BindNewMobilePageViewModel>(await WaitForPageAsync<BindNewMobilePage>());

            bind.MobilePhone = "13900000206";
            bind.RequestVCodeCommand.Execute(null);
            bind.VCode = Backend.SmsCode("13900000206");
            bind.BindMobilePhoneCommand.Execute(null);
            (await WaitForDialogAsync<MaterialAlertDialog>()).Confirm();

            // Confirming the alert merges the accounts, and the snackbar reports success.
            await WaitForSnackbarAsync("合并账号成功");
            await WaitForPageAsync<EditUserInfoPage>();
        }

        [Fact]
        public async Task ClosesTheAccount_WithAnSmsCode()
        {
            await SignInAsync("13900000208");
            var page = await StartAsync<EditUserInfoPage>("NavigationPage/EditUserInfoPage");

            ((IButtonController)page.FindByName<SfButton>("btnCloseAccount")).SendClicked();
            var confirm = ViewModel<ConfirmCloseAccountPageViewModel>(await WaitForPageAsync<ConfirmCloseAccountPage>());
            // The command takes the name of the page to open.
            confirm.NavigateCommand.Execute("CloseAccountPage");
            var close = ViewModel<CloseAccountPageViewModel>(await WaitForPageAsync<CloseAccountPage>());
            // The phone field is enabled and prefilled with the account's number.
            Assert.True(close.IsPhoneEnabled);
            Assert.Equal("13900000208", close.MobilePhone);
            close.RequestVCodeCommand.Execute(null);
            close.VCode = Backend.SmsCode("13900000208");
            close.CloseAccountCommand.Execute(null);

            await WaitForSnackbarAsync("注销账号成功");
            // The same account page stays current, and the signed-in user is cleared.
            Assert.Same(page, CurrentPage);
            Assert.Null(UserController.Instance.CurrentUserInfo);
        }
    }
}

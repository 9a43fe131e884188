/*
 * Backs the account-profile page. The constructor builds fixed picker lists, takes a snapshot of
 * the signed-in user from UserController and wires the commands for nickname, phone binding, QR
 * code and logout. The view calls the Change* methods with picked values. Each one passes
 * CheckUserAsync, then sends UpdateUserInfoAsync with the stored fields plus the one new value,
 * and shows a snackbar only on failure. ChangeGender alone updates a view-model property after
 * success. User is read again from UserController only when the page is returned to by back
 * navigation.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SolsaTor.Core.User;
using SolsaTor.Module.User.Converters;
using SolsaTor.Module.Users.Enums;
using SolsaTor.Module.Users.Views;
using SolsaTor.UI.Dialogs;
using SelreLix.Core;
using SelreLix.Core.Mvvm;
using SelreLix.Core.Navigation;
using SelreLix.Core.Prism.Navigation;
using SelreLix.Core.Commands;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace SolsaTor.Module.User.ViewModels
{
    /// <summary>
    /// Every edit sends the full profile, current values plus the one changed field, since
    /// UpdateUserInfoAsync takes all fields at once.
    /// </summary>
    public class EditUserInfoPageViewModel : VCodePageViewModelBase
    {
        /// <summary>
        /// Snapshot of CurrentUserInfo taken in the constructor and on back navigation. It is null
        /// when nobody is signed in, which is the case CheckUserAsync guards against.
        /// </summary>
        private Core.User.UserInfo user;
        private string nickName;
        /// <summary>
        /// Display string rather than the enum. It is set only by the constructor's switch and by a
        /// successful ChangeGender.
        /// </summary>
        private string gender;
        private bool showMobilePhone;

        public Core.User.UserInfo User
        {
            get
            {
                return this.user;
            }
            set
            {
                // Prism's SetProperty raises PropertyChanged only when the value differs, so
                // assigning the same UserInfo instance again notifies nothing.
                this.SetProperty(ref this.user, value);
            }
        }

        public string NickName
        {
            get
            {
                return this.nickName;
            }
            set
            {
                this.SetProperty(ref this.nickName, value);
            }
        }

        public string Gender
        {
            get
            {
                return this.gender;
            }
            set
            {
                this.SetProperty(ref this.gender, value);
            }
        }

        /// <summary>
        /// Holds only the Male and Female strings, so Unknown can be shown but never picked.
        /// </summary>
        public IEnumerable<string> Genders
        {
            get;
        }

        /// <summary>
        /// Entries keep their "cm" suffix; ChangeHeight removes it before sending.
        /// </summary>
        public List<string> Heights
        {
            get;
        }

        public List<string> Weights
        {
            get;
        }

        public ICommand ChangeNickNameCommand
        {
            get;
        }

        public ICommand BindMobilePhoneCommand
        {
            get;
        }

        public ICommand ShowQRCodeCommand
        {
            get;
        }

        public ICommand LogoutCommand
        {
            get;
        }

        public EditUserInfoPageViewModel(IAppNavigationService navigationService, IPageDialogService pageDialogService) : base(navigationService)
        {
            this.Title = "账号资料";

            var genderConverter = new GenderToStringConverter();
            // Building the list with the same converter that ChangeGender uses for ConvertBack
            // lets each picked string map back to its enum value.
            this.Genders = new List<string>()
            {
                (string)genderConverter.Convert(Core.User.Gender.Male, typeof(string), null, null),
                (string)genderConverter.Convert(Core.User.Gender.Female, typeof(string), null, null)
            };

            // Height choices run from 50cm to 220cm inclusive, giving 171 entries.
            int min = 50;
            int max = 220;
            Heights = new List<string>();
            for (int i = min; i <= max; i++)
            {
                Heights.Add($"{i}cm");
            }

            // Weight choices run from 20kg to 100kg inclusive, giving 81 entries.
            min = 20;
            max = 100;
            Weights = new List<string>();
            for (int i = min; i <= max; i++)
                Weights.Add($"{i}kg");

            // Read once here. If it is null, Gender stays unset and every command that calls
            // CheckUserAsync stops with a sign-in message.
            this.User = Core.User.UserController.Instance.CurrentUserInfo;
            if (this.User != null)
            {
                // These strings must match what GenderToStringConverter returns, because
                // ChangeGender converts them back.
                switch (this.User.Gender)
                {
                    case Core.User.Gender.Unknown:
                        this.Gender = "未知";
                        break;
                    case Core.User.Gender.Male:
                        this.Gender = "男";
                        break;
                    case Core.User.Gender.Female:
                        this.Gender = "女";
                        break;
                }
            }

            this.ChangeNickNameCommand = new LockDelegateCommand(async () =>
            {
                if (!await this.CheckUserAsync())
                    return;

                // The dialog is pre-filled with the current nickname; an empty result or a cancel
                // changes nothing.
                var nickname = await Dialog.InputAsync("昵称", null, this.User?.NickName, inputPlaceholder: "请输入昵称");
                if (!string.IsNullOrEmpty(nickname))
                {
                    // Only the nickname is new; every other field is resent from the snapshot.
                    // This block assigns neither User nor NickName, so the page's data changes
                    // only when User is reloaded.
                    var response = await Core.User.UserController.Instance.UpdateUserInfoAsync(this.User.UUID, nickname, 
                        gender: this.User.Gender, birth: this.User.Birth, addressCode: AddressHelper.GetAddressCode(this.User.UserLocation), 
                        height: this.User.Height, weight: this.User.Weight);
                    // A successful update shows no message; only failures are reported.
                    if (response.Code != Core.Web.ErrorCode.Success)
                        await Dialog.SnackbarAsync($"修改昵称失败: {response.Message}");
                }
            });

            this.BindMobilePhoneCommand = new LockDelegateCommand(async () =>
            {
                if (!await this.CheckUserAsync())
                    return;

                // With no number on file, a new one is bound directly; otherwise the old number
                // must be verified first.
                if (string.IsNullOrEmpty(this.User.MobilePhone))
                {
                    // No parameters are passed, unlike the verify route below.
                    await NavigationService.NavigateAsync("BindNewMobilePage");
                }
                else
                {
                    await NavigationService.NavigateAsync("VerifyMobilePhonePage", new AppNavigationParameters()
                    {
                        {"MobilePhone",this.User.MobilePhone },//传入验证的旧号码
                        {"VerifyMobilePhoneAction",VerifyMobilePhoneAction.ChangeMobilePhone }//告知要用哪种方式验证
                    });
                }
            });

            // Unlike the nickname and phone commands, this one runs without the signed-in check.
            this.ShowQRCodeCommand = new LockDelegateCommand(async () =>
            {
                await NavigationService.NavigateAsync("QRCodePage");
            });

            this.LogoutCommand = new LockDelegateCommand(async () =>
            {
                string messageStr = "是否要退出当前账号?";
                // Uses the injected Prism dialog service, not Dialog; the method returns true only
                // when the first button, "退出", is chosen.
                bool isOKed = await pageDialogService.DisplayAlertAsync("提示", messageStr, "退出", "取消");
                if (isOKed)
                {
                    // Log out before navigating back so the previous page already sees no current
                    // user.
                    Core.User.UserController.Instance.Logout();

                    // Runs only after the user confirms; cancelling keeps the session and the
                    // page.
                    await this.NavigationService.GoBackAsync();
                }
            });
        }

        /// <summary>
        /// async void: exceptions here are not observed by the caller.
        /// </summary>
        public async void ChangeGender(string genderStr)
        {
            if (!await this.CheckUserAsync())
                return;

            var genderToStringConverter = new GenderToStringConverter();
            // The picker string goes back through GenderToStringConverter, e.g. "男" becomes
            // Gender.Male before it is sent.
            var gender = (Core.User.Gender)genderToStringConverter.ConvertBack(genderStr, typeof(Core.User.Gender), null, null);
            var response = await Core.User.UserController.Instance.UpdateUserInfoAsync(this.User.UUID, this.User.NickName,
                gender: gender, birth: this.User.Birth, addressCode: AddressHelper.GetAddressCode(this.User.UserLocation),
                height: this.User.Height, weight: this.User.Weight);
            // Gender is assigned only after the server accepts the change, so a failed call leaves
            // the old value on screen.
            if (response.Code != Core.Web.ErrorCode.Success)
                await Dialog.SnackbarAsync($"修改性别失败: {response.Message}");
            else
                this.Gender = genderStr;
        }

        public async void ChangeBirth(System.DateTime birth)
        {
            if (!await this.CheckUserAsync())
                return;
            // Future dates are rejected locally; earlier dates are sent unchanged.
            if (birth > System.DateTime.Now)
            {
                await Dialog.SnackbarAsync("生日超出有效范围，请重新选择");
                return;
            }

            var response = await Core.User.UserController.Instance.UpdateUserInfoAsync(this.User.UUID, this.User.NickName,
                gender: this.User.Gender, birth: birth, addressCode: AddressHelper.GetAddressCode(this.User.UserLocation),
                height: this.User.Height, weight: this.User.Weight);
            if (response.Code != Core.Web.ErrorCode.Success)
                await Dialog.SnackbarAsync($"修改生日失败: {response.Message}");
        }

        public async void ChangeHeight(string height)
        {
            if (!await this.CheckUserAsync())
                return;
            // Strips the unit from picker entries, e.g. "172cm" becomes "172"; input without "cm"
            // is sent as is.
            if (height.ToLower().Contains("cm"))
            {
                // Lower-casing first means "172CM" is stripped too, and the value becomes "172".
                // The whole string is lower-cased before the replace.
                height = height.ToLower().Replace("cm", "");
            }

            var response = await Core.User.UserController.Instance.UpdateUserInfoAsync(this.User.UUID, this.User.NickName,
                gender: this.User.Gender, birth: this.User.Birth, addressCode: AddressHelper.GetAddressCode(this.User.UserLocation), 
                height: height, weight: this.User.Weight);
            if (response.Code != Core.Web.ErrorCode.Success)
                await Dialog.SnackbarAsync($"修改身高失败: {response.Message}");
        }

        public async void ChangeWeight(string weight)
        {
            if (!await this.CheckUserAsync())
                return;

            // Strips the unit from picker entries, e.g. "65kg" becomes "65".
            if (weight.ToLower().Contains("kg"))
            {
                // As with height, "65KG" also becomes "65"; other text passes through lower-cased
                // only when it contains "kg".
                weight = weight.ToLower().Replace("kg", "");
            }
            var response = await Core.User.UserController.Instance.UpdateUserInfoAsync(this.User.UUID, this.User.NickName,
                gender: this.User.Gender, birth: this.User.Birth, addressCode: AddressHelper.GetAddressCode(this.User.UserLocation), 
                height: this.User.Height, weight: weight);
            if (response.Code != Core.Web.ErrorCode.Success)
                await Dialog.SnackbarAsync($"修改体重失败: {response.Message}");
        }

        public async void ChangeAddress(string address)
        {
            if (!await this.CheckUserAsync())
                return;

            // Only this method sends the new address; the others resend the code of the stored
            // location.
            var response = await Core.User.UserController.Instance.UpdateUserInfoAsync(this.User.UUID, this.User.NickName,
                gender: this.User.Gender, birth: this.User.Birth, addressCode: AddressHelper.GetAddressCode(address),
                height: this.User.Height, weight: this.User.Weight);
            if (response.Code != Core.Web.ErrorCode.Success)
                await Dialog.SnackbarAsync($"修改居住地失败: {response.Message}");
        }

        /// <summary>
        /// Checks the view model's User snapshot, not UserController, so a sign-out made elsewhere
        /// is seen only after User is reloaded.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> CheckUserAsync()
        {
            if (this.User == null)
            {
                await Dialog.SnackbarAsync("请先登录账号");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reloads on back navigation so changes made on sub-pages, such as a bound number, appear
        /// here.
        /// </summary>
        public override void OnNavigatedTo(AppNavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // The constructor covers the first load. Forward navigations into this page keep the
            // existing snapshot, and only a return from a sub-page refreshes it.
            if (parameters.NavigationMode == AppNavigationMode.Back)
                this.User = Core.User.UserController.Instance.CurrentUserInfo;
        }
    }
}

/*
 * Edits the signed-in user's profile. The constructor fills nickname, gender, birth date, address,
 * height and weight from UserController.Instance.CurrentUserInfo, falling back to defaults when
 * there is no user or a value is unset or too small. SaveCommand checks the fields, sends them
 * with UpdateUserInfoAsync and, on success, moves on to the configured next page. On failure it
 * shows the server message and leaves the page open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SolsaTor.UI.Dialogs;
using SelreLix.Core.Navigation;
using SelreLix.Core.Commands;
using Xamarin.Forms;

namespace SolsaTor.Module.User.ViewModels
{
    public class UpdateUserInfoPageViewModel : SolsaTor.Core.Common.ViewModels.ViewModelBase
    {
        private string nickName;
        private Gender gender;
        private DateTime birth;
        private string address;
        public string NickName
        {
            get => nickName;
            set => this.SetProperty(ref nickName, value);
        }

        public Gender Gender
        {
            get => gender;
            set => this.SetProperty(ref gender, value);
        }

        public DateTime Birth
        {
            get => birth;
            set => this.SetProperty(ref birth, value);
        }

        public string Address
        {
            get => address;
            set => this.SetProperty(ref address, value);
        }

        /// <summary>
        /// Only male and female are offered, matching the two values the save check accepts.
        /// </summary>
        public IEnumerable<Gender> Genders { get; }
        public double Height
        {
            get => height;
            set => this.SetProperty(ref height, value);
        }
        public double Weight
        {
            get => weight;
            set => this.SetProperty(ref weight, value);
        }

        public ICommand SaveCommand { get; }

        /// <summary>
        /// Lower limits for stored values: a stored height below 50 or weight below 20, or one that
        /// will not parse, is shown as 0.
        /// </summary>
        private double height = 50;
        private double weight = 20;
        public UpdateUserInfoPageViewModel(IAppNavigationService navigationService) : base(navigationService)
        {
            Genders = new List<Gender>
            {
                Gender.Male,
                Gender.Female
            };

            // 默认出生日期
            Birth = new DateTime(DateTime.Now.Year - 20, DateTime.Now.Month, DateTime.Now.Day);

            // Without a signed-in user the fields keep their defaults: empty text, a birth date
            // twenty years back, height 50 and weight 20. SaveCommand will then refuse to save.
            var currentUser = UserController.Instance.CurrentUserInfo;
            if(currentUser != null)
            {
                NickName = currentUser.NickName;
                Gender = currentUser.Gender;
                // A default (unset) birth date keeps the twenty-year default.
                if(currentUser.Birth != default)Birth = currentUser.Birth;
                Address = currentUser.UserLocation;
                double tempData;
                // Height and Weight arrive as strings. For example "172" becomes 172, while "45"
                // or "abc" becomes 0.
                if(double.TryParse(currentUser.Height, out tempData) && tempData >= 50)
                    Height = tempData;
                else Height = 0;
                if(double.TryParse(currentUser.Weight, out tempData) && tempData >= 20)
                    Weight = tempData;
                else Weight = 0;

            }

            SaveCommand = new LockDelegateCommand(async () =>
            {
                var notifyMessage = string.Empty;
                // Checks run in order and only the first failing message is shown.
                if (UserController.Instance.CurrentUserInfo == null)
                    notifyMessage = "请先登录账号";
                else if (string.IsNullOrEmpty(NickName))
                    notifyMessage = "请填写昵称";
                else if (Birth > DateTime.Now)
                    notifyMessage = "出生日期超出范围，请重新选择";
                else if (string.IsNullOrEmpty(Address))
                    notifyMessage = "请选择居住地";
                else if (Gender != Gender.Male && Gender != Gender.Female)
                    notifyMessage = "请选择性别";

                if (!string.IsNullOrEmpty(notifyMessage))
                {
                    await Dialog.SnackbarAsync(notifyMessage);
                    return;
                }

                // The loading dialog opens only after validation passes, and is closed at the end
                // whether the update succeeded or not.
                await Dialog.LoadingAsync("保存信息中");

                // Height and Weight go out as whole-number strings, so 172.6 is sent as "173". The
                // address is sent as the code AddressHelper.GetAddressCode returns for it, not as
                // the text.
                var response = await UserController.Instance.UpdateUserInfoAsync(
                    UserController.Instance.CurrentUserInfo.UUID, NickName, Gender, Birth,
                    AddressHelper.GetAddressCode(Address), Height.ToString("f0"), Weight.ToString("f0"));
                // A non-empty Message means the update failed. The page stays open so the user can
                // correct the fields and save again.
                if (!string.IsNullOrEmpty(response.Message))
                    await Dialog.SnackbarAsync(response.Message);
                else
                {
                    // A configured register next page takes priority over returning to the login
                    // next page.
                    if (!string.IsNullOrEmpty(UserModule.Configuration.RegisterNextPageUrl))
                        await NavigationService.NavigateAsync(UserModule.Configuration.RegisterNextPageUrl);
                    else
                    {
                        // If the login next page is already on the navigation path, the app goes
                        // back to it instead of pushing a second copy. Otherwise the stack is
                        // cleared before navigating to it.
                        var path = NavigationService.GetNavigationUriPath();
                        if (path.Contains(UserModule.Configuration.LoginNextPageUrl))
                            await NavigationService.GoBackAsync(UserModule.Configuration.LoginNextPageUrl);
                        else await NavigationService.NavigateAndClearAllAsync(UserModule.Configuration.LoginNextPageUrl);
                    }
                }

                await Dialog.DismissLoadingAsync();
            });
        }
    }
}

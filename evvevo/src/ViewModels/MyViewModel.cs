/*
 * Backs a personal page. On each navigation to it, it reloads the current user from
 * UserController, works out VIP status from the user's ValidDate, and asks for a QR code when the
 * user has none. Commands open login or profile editing, switch the theme, or share a WeChat mini
 * program invitation that carries the user's QR code and nickname. WeChat availability is read
 * from the Prism container once, when the view model is built. The profile and share commands send
 * a visitor with no signed-in user to the login page.
 */
using evvevo.Views;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Common.Themes;
using SolsaTor.Core.User;
using SolsaTor.Module.User;
using SolsaTor.UI.Dialogs;
using SolsaTor.UI.Themes;
using SelreLix.Core.Events;
using SelreLix.Core.Mvvm;
using SelreLix.Core.Navigation;
using SelreLix.Core.Commands;
using Prism;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Timers;
using System.Windows.Input;
using WeChat.Core;
using WeChat.Core.Enums;
using WeChat.Core.Exceptions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace evvevo.ViewModels
{
    public class MyViewModel : ViewModelBase
    {

        /// <summary>
        /// 已登录的用户信息
        /// </summary>
        public UserInfo User
        {
            get { return user; }
            set { SetProperty(ref user, value); }
        }

        /// <summary>
        /// 当前用户状态, Vip
        /// </summary>
        public bool IsVip
        {
            get { return isVip; }
            set { SetProperty(ref isVip, value); }
        }

        /// <summary>
        /// 定义每天的日期序列
        /// </summary>
        public IReadOnlyCollection<ObservableCollection<string>> ItemsSource { get; }

        public bool IsWXInstalled { get; }

        /// <summary>
        /// Command to edit the user info
        /// </summary>
        public ICommand EditUserInfoCommand { get; }

        /// <summary>
        /// 点击分享按钮的 Command
        /// </summary>
        public ICommand ShareCommand { get; }

        public ICommand XJCommand { get; }

        public ICommand ChangeThemeCommand { get; }

        public ICommand FAQCommand { get; }

        public ICommand ContactCommand { get; }

        public ICommand AboutCommand { get; }

        public ICommand LoginCommand { get; }

        private UserInfo user;
        private bool isVip;

        public MyViewModel(IAppNavigationService navigationService)
            : base(navigationService)
        {
            // A single list of day strings from "1" to "31", wrapped in a one-element array to fit
            // the collection-of-collections type of ItemsSource.
            ItemsSource = new[]
            {
                new ObservableCollection<string>(Enumerable.Range(1,31).Select(day => day.ToString())),
            };

            // The helper is resolved straight from the Prism container rather than injected.
            // IsWXInstalled is fixed at construction, but ShareCommand asks the helper again on
            // each tap, so an install made later is seen by sharing and not by IsWXInstalled.
            var weChatHelper = (IWeChatHelper)Prism.PrismApplicationBase.Current.Container.Resolve(typeof(IWeChatHelper));
            IsWXInstalled = weChatHelper.IsWXAppInstalled;

            EditUserInfoCommand = new LockDelegateCommand(async () =>
            {
                if (User == null)
                {
                    await NavigationService.NavigateAsync(UserModule.Configuration.LoginPage);
                }
                else
                {
                    await NavigationService.NavigateAsync("EditUserInfoPage");
                }
            });

            ShareCommand = new LockDelegateCommand(async () =>
            {
                // The checks run in order: WeChat installed, then a signed-in user with a UUID,
                // then a QR code. Each failed check shows a snackbar and stops, and the last two
                // also open the login page.
                if (!weChatHelper.IsWXAppInstalled)
                {
                    await Dialog.SnackbarAsync("请先安装微信再邀请关注");
                    return;
                }

                if ((User == null) || string.IsNullOrEmpty(User.UUID))
                {
                    await Dialog.SnackbarAsync("请先登录账号");
                    await NavigationService.NavigateAsync(UserModule.Configuration.LoginPage);
                    return;
                }

                if (string.IsNullOrEmpty(user.QRCode))
                {
                    await Dialog.SnackbarAsync("获取不到用户信息，请重新登录账号");
                    await NavigationService.NavigateAsync(UserModule.Configuration.LoginPage);
                    return;
                }

                // The thumbnail comes from an embedded JPEG resource in the App assembly, and the
                // buffer is sized from the stream's Length.
                var stream = typeof(App).GetTypeInfo().Assembly.GetManifestResourceStream($"evvevo.Assets.ic_subscibe.jpg");
                var thumb = new byte[stream.Length];
                stream.Read(thumb, 0, thumb.Length);

                // The mini program path embeds the QR code and nickname as query values, and the
                // same nickname builds the title and description text of the share.
                weChatHelper.ShareMiniProgram(
                    linkUrl: "http://www.sleepvendor.example",
                    miniprogramType: MiniprogramType.Release,
                    userName: "MINIPROGRAM_ID_PLACEHOLDER",
                    path: $"/pages/home/home?code={User.QRCode}&name={User.NickName}&type=1",
                    title: $"{User.NickName}邀请你关注TA的睡眠情况，点击接受邀请",
                    description: $"{User.NickName}邀请你关注TA的睡眠情况，点击接受邀请",
                    thumb: thumb);
            });

            // A plain Command, so every tap switches the theme at once with no async work.
            ChangeThemeCommand = new Command(() => { ThemeHelper.Instance.SwitchTheme(); });

            LoginCommand = new LockDelegateCommand(async () => await navigationService.NavigateAsync(UserModule.Configuration.LoginPage));

        }

        public override void OnNavigatedTo(AppNavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Runs on every arrival, including returns from login or profile editing, so the page
            // picks up a sign-in or edit made elsewhere.
            UpdateUserInfo();
        }

        private async void UpdateUserInfo()
        {
            User = UserController.Instance.CurrentUserInfo;

            if (User != null)
            {
                // VIP needs a ValidDate that parses and is not before midnight today, so a value
                // carrying any time earlier today still counts; an empty or unparsable value gives
                // false.
                IsVip = (!string.IsNullOrEmpty(User.ValidDate)) && DateTime.TryParse(User.ValidDate, out DateTime validDate) && (validDate >= DateTime.Now.Date);

                // A QR code is requested only when none is present. User is not reassigned after
                // the call, so the page takes up any change on the next navigation.
                if (string.IsNullOrEmpty(User.QRCode))
                {
                    await UserController.Instance.GetUserQRCodeAsync();
                }
            }
            else
            {
                IsVip = false;
            }
        }
    }
}

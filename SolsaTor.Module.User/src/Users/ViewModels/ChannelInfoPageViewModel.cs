/*
 * Lets the user enter and verify a channel code, which is the user-specific code the login flow
 * depends on. The constructor preloads the field from
 * BusinessController.GetChannelCodeOrServerAddress and records whether a value already existed in
 * CanGoBack. ConfirmCommand can run only while ChannelCode is non-empty, and ObservesProperty
 * re-evaluates that each time the code changes. On run it shows a loading dialog, asks
 * BusinessController to check the code, navigates away on success, reports the outcome in a
 * snackbar and then dismisses the loading dialog.
 */
using System;
using System.Windows.Input;

using Prism.Commands;
using SelreLix.Core.Navigation;
using SelreLix.Core.Services;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Business;
using SelreLix.Core.Commands;
using SolsaTor.UI.Dialogs;
using SolsaTor.Core.Web;
using SolsaTor.Core.User;
using SolsaTor.Module.User.ViewModels;

namespace SolsaTor.Module.Users.ViewModels
{
    public class ChannelInfoPageViewModel : ViewModelBase
    {
        private string channelCode;
        public string ChannelCode
        {
            get => channelCode;
            set => SetProperty(ref channelCode, value);
        }

        public bool CanGoBack { get; }

        public ICommand ConfirmCommand { get; }

        public ChannelInfoPageViewModel(IAppNavigationService navigationService) : base(navigationService)
        {
            Title = "用户专属码";

            ChannelCode = BusinessController.Instance.GetChannelCodeOrServerAddress();
            // Fixed at construction: true only if a code or address was already stored, and
            // editing ChannelCode later does not change it.
            CanGoBack = !string.IsNullOrEmpty(ChannelCode);

            ConfirmCommand = new LockDelegateCommand(async () =>
            {
                await Dialog.LoadingAsync("正在验证用户专属码...");
                // The server check uses whatever the user has typed, which may differ from the
                // preloaded value.
                var response = await BusinessController.Instance.CheckAndGetChannelInfoAsync(ChannelCode);
                if (response.Code == ErrorCode.Success)
                {
                    // 返回登录页
                    var result = await navigationService.GoBackAsync();
                    // A second step runs only when the first GoBackAsync reported success: another
                    // back when a code existed before, otherwise a push to the configured login
                    // page.
                    if (result.Success)
                    {
                        if (CanGoBack)
                            await navigationService.GoBackAsync();
                        else
                            await navigationService.NavigateAsync(User.UserModule.Configuration.LoginPage);
                    }
                    await Dialog.SnackbarAsync("用户专属码设置成功");
                }    
                else
                {
                    await Dialog.SnackbarAsync("用户专属码设置失败: " + response.Message);
                }
                // Reached on both the success and failure paths, after the snackbar has been
                // shown.
                await Dialog.DismissLoadingAsync();
            }, () => !string.IsNullOrEmpty(ChannelCode))
            .ObservesProperty(() => ChannelCode);
        }
    }
}

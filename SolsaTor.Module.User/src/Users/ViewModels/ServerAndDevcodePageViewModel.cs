/*
 * Edits the server address and device code and checks them against the server. Both fields are
 * prefilled from BusinessController, with the server falling back to OriginalURIHttps when
 * BusinessURIHttps is empty. OK reports a missing server before a missing device code, then calls
 * CheckAndGetChannelInfoAsync. A non-empty response message counts as failure. Otherwise the page
 * navigates back.
 */
using Prism.Commands;
using SolsaTor.Core.Business;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SolsaTor.UI.Dialogs;
using SelreLix.Core.Navigation;
using SelreLix.Core.Commands;
using System;
using System.Windows.Input;
using Xamarin.Essentials;

namespace SolsaTor.Module.Users.ViewModels
{
    /// <summary>
    /// Derives from NotifyPropertyChanged and takes Prism's INavigationService directly, so it has
    /// none of the app view-model base members.
    /// </summary>
    public class ServerAndDevcodePageViewModel : SelreLix.Core.Mvvm.NotifyPropertyChanged
    {
        private string serverURL;
        public string ServerURL { get => serverURL; set => SetProperty(ref serverURL, value); }

        private string deviceCode;
        public string DeviceCode { get => deviceCode; set => SetProperty(ref deviceCode, value); }

        public ICommand OKCommand { get; }

        public ServerAndDevcodePageViewModel(Prism.Navigation.INavigationService navigationService)
        {
            ServerURL = string.IsNullOrEmpty(BusinessController.Instance.BusinessURIHttps) ? BusinessController.Instance.OriginalURIHttps : BusinessController.Instance.BusinessURIHttps;
            DeviceCode = BusinessController.Instance.DevCode;
            OKCommand = new LockDelegateCommand(async () =>
            {
                string msg = "";
                if (string.IsNullOrEmpty(ServerURL) || string.IsNullOrEmpty(DeviceCode))
                {
                    if (string.IsNullOrEmpty(ServerURL))
                    {
                        msg = "请输入服务器地址";
                    }
                    else
                    {
                        msg = "请输入设备码";
                    }
                }
                else
                {
                    var response = await BusinessController.Instance.CheckAndGetChannelInfoAsync(ServerURL, DeviceCode);
                    // As with the verification-code login, success is judged by an empty Message,
                    // not by the response code.
                    if (!string.IsNullOrEmpty(response.Message))
                    {
                        msg = "设置设备码失败: " + response.Message;
                    }
                    else
                    {
                        await navigationService.GoBackAsync();
                    }
                }
                // An empty msg here means the check succeeded. The success snackbar is shown after
                // navigating back, so it appears over the previous page.
                if (string.IsNullOrEmpty(msg))
                {
                    msg = "设备信息配置成功";
                }
                await Dialog.SnackbarAsync(msg);

            });
        }
    }
}

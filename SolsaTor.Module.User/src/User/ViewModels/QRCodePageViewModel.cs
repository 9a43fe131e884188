/*
 * Shows the current user's QR code. It starts from the code cached in CurrentUserInfo and, on
 * navigation, requests it from the server only when that code is empty. On failure it shows a
 * snackbar with the server message.
 */
using System;
using SolsaTor.Core.Common.ViewModels;
using SelreLix.Core.Navigation;
using Xamarin.Forms;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SolsaTor.UI.Dialogs;
using Prism.Commands;
using Command = Xamarin.Forms.Command;

namespace SolsaTor.Module.User.ViewModels
{
    public class QRCodePageViewModel : SolsaTor.Core.Common.ViewModels.ViewModelBase
    {
        private string qRCode;
        public string QRCode
        {
            get => qRCode;
            set => this.SetProperty(ref qRCode, value);
        }
        public QRCodePageViewModel(IAppNavigationService navigationService) : base(navigationService)
        {
            Title = "我的二维码";
            // This is null when there is no current user info or it has no code, which triggers
            // the fetch in OnNavigatedTo.
            QRCode = UserController.Instance.CurrentUserInfo?.QRCode;
        }

        public override async void OnNavigatedTo(AppNavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (string.IsNullOrEmpty(QRCode))
            {
                // After the call succeeds, the code is read again from CurrentUserInfo rather than
                // from the response.
                var response = await UserController.Instance.GetUserQRCodeAsync();
                if (response.Code == ErrorCode.Success)
                    QRCode = UserController.Instance.CurrentUserInfo.QRCode;
                else await Dialog.SnackbarAsync("获取二维码失败: " + response.Message);
            }
        }
    }
}

/*
 * Starts an in-app update by building a configuration for the app-update library and handing the
 * package details to its DownloadManager. That manager then downloads the package and shows the
 * update dialog and progress. The dialog image, button color and small icon are fixed when the
 * service is constructed. Only the per-update details are passed to Upgrade.
 */
using Android.Graphics;
using Com.Dalvarix.Appupdate.Config;
using Com.Dalvarix.Appupdate.Manager;
using SelreLix.Core.Services;
using Xamarin.Essentials;

namespace SelreLix.Droid.Services
{
    public class UpgradeService : IUpgradeService
    {
        private int _dialogImage;
        private Color _btnColor;
        private int _smallIcon;
        /// <summary>
        /// The dialog image and small icon are Android resource ids, and btnColor is cast to its
        /// ARGB int value when the configuration is built.
        /// </summary>
        public UpgradeService(int dialogImage,Color btnColor,int smallIcon)
        {
            _dialogImage = dialogImage;
            _btnColor = btnColor;
            _smallIcon = smallIcon;
        }
        public void Upgrade(string urlToDownload, string file, int versionCode, string versionName, string description, bool forcedUpdate = false)
        {
            var uc = new UpdateConfiguration()
                .SetJumpInstallPage(true)//下载完成之后自动跳到安装界面
                .SetForcedUpgrade(forcedUpdate)//设置强制更新
                .SetShowBgdToast(true)//是否显示后台下载toast
                .SetDialogImage(this._dialogImage)//设置dialog的顶部图片
                .SetDialogButtonColor((int)_btnColor)//设置dialog按钮的颜色
                .SetShowNotification(true);//是否下载时需要在通和拦展示下载进度，默认为true
            // The manager is requested for the current activity, so one must be in the foreground
            // when an update starts.
            var manager = DownloadManager.GetInstance(Platform.CurrentActivity);
            manager.SetApkName(file)
                .SetApkUrl(urlToDownload)
                .SetSmallIcon(this._smallIcon)
                .SetApkVersionCode(versionCode)
                .SetApkVersionName(versionName)
                .SetApkDescription(description)
                .SetConfiguration(uc)
                .SetShowNewerToast(false)
                .Download();
        }
    }
}

/*
 * Backs the details page for one stored device, which it receives as DEVICE_INFO when the page
 * opens. Its commands rename the device, check and install mattress firmware through the same
 * check-and-bind call used when binding, and remove the device. Edits to DeviceInfo are written
 * back to DeviceManager when the page is left with Back. A removal clears DeviceInfo before going
 * back, so the check in OnNavigatedFrom skips that write.
 */
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Device;
using SolsaTor.Core.Mattress;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SolsaTor.Module.Device.Logic;
using SelreLix.Core.Commands;
using SelreLix.Core.IO.BLE;
using SelreLix.Core.Navigation;
using SelreLix.Core.Services;
using SelreLix.Core;
using System;
using System.Windows.Input;

namespace SolsaTor.Module.Device.ViewModels
{
    public class DeviceDetailsPageViewModel : ViewModelBase
    {
        private DeviceInfo deviceInfo;
        private bool canCheckUpdate;
        private bool isRealTimeDevice;

        private IDialogService _dialogService;
        /// <summary>
        /// The upgrade path in CheckUpdateCommand resets and awaits this token, and
        /// Upgrader_UpgradeCompleted completes it.
        /// </summary>
        private readonly WaitActionCompletedToken _updateToken = new WaitActionCompletedToken();

        public DeviceInfo DeviceInfo
        {
            get => deviceInfo;
            set => SetProperty(ref deviceInfo, value);
        }

        /// <summary>
        /// True only for mattresses, the one type CheckUpdateCommand handles.
        /// </summary>
        public bool CanCheckUpdate
        {
            get => canCheckUpdate;
            set => SetProperty(ref canCheckUpdate, value);
        }

        public bool IsRealTimeDevice
        {
            get => isRealTimeDevice;
            set => SetProperty(ref isRealTimeDevice, value);
        }

        private bool showDeviceType;

        public ICommand ChangeDeviceNameCommand { get; }

        public ICommand CheckUpdateCommand { get; }

        public ICommand UnbindDeviceCommand { get; }

        public ICommand BackCommand { get; }

        /// <summary>
        /// deviceUpgrader is not stored in a field; the check command's lambda captures the
        /// constructor parameter.
        /// </summary>
        public DeviceDetailsPageViewModel(IAppNavigationService navigationService, IDialogService dialogService, DeviceUpgraderBase deviceUpgrader) : base(navigationService)
        {
            _dialogService = dialogService;

            ChangeDeviceNameCommand = new LockDelegateCommand(async () =>
             {
                 if (DeviceInfo != null)
                 {
                     // An empty or cancelled input leaves the name unchanged, and a new name is
                     // persisted only by OnNavigatedFrom on Back.
                     string modifiedName = await _dialogService.InputAsync("设备名称", null, DeviceInfo.DeviceName, "请输入设备名称");
                     if (!string.IsNullOrEmpty(modifiedName))
                         DeviceInfo.DeviceName = modifiedName;
                 }
             });

            // Does nothing for any type but Mattress. The endpoint is cast to BLEEndPoint for its
            // MAC address. A non-Success code shows the server message, and a Success with no
            // update data or an empty url reports the firmware as current.
            CheckUpdateCommand = new LockDelegateCommand(async () =>
            {
                UpdateInfo updateInfo = default;
                if (DeviceInfo != null)
                {
                    switch (DeviceInfo.DeviceType)
                    {
                        case DeviceType.Mattress:
                            await _dialogService.LoadingAsync("正在检查固件更新");
                            var mattressResp = await MattressAPI.Instance.CheckAndBindMattress(UserController.Instance.CurrentUserInfo.UUID, DeviceInfo.UUID, ((BLEEndPoint)DeviceInfo.EndPoint).MacAddress, DeviceInfo.UUID, DeviceInfo.CurrentVersion);
                            if (mattressResp.Code != ErrorCode.Success)
                                await _dialogService.SnackbarAsync("检查固件更新失败: " + mattressResp.Message);
                            else
                            {
                                // updateInfo is assigned inside the condition, so it is used only
                                // after all three checks pass.
                                if (mattressResp.Response != null && (updateInfo = mattressResp.Response.update) != null && !string.IsNullOrEmpty(updateInfo.url))
                                {
                                    await _dialogService.DismissLoadingAsync();
                                    bool needUpdate = false;
                                    // A forced update upgrades whatever the dialog answer is; an
                                    // optional one needs an explicit true.
                                    if (mattressResp.Response.update.is_force)
                                    {
                                        await _dialogService.ConfirmAsync(updateInfo.memo, "发现新固件" + updateInfo.version, "升级", "");
                                        needUpdate = true;
                                    }
                                    else
                                    {
                                        var result = await _dialogService.ConfirmAsync(updateInfo.memo, "发现新固件" + updateInfo.version, "升级", "暂不升级");
                                        needUpdate = result == true;
                                    }

                                    if (needUpdate)
                                    {
                                        await _dialogService.LoadingAsync("固件升级中...");
                                        // Same order as on the bind page: attach the handlers and
                                        // reset the token before UpgradeAsync, await the token,
                                        // then detach, so repeated checks don't add duplicate
                                        // handlers.
                                        deviceUpgrader.UpgradeCompleted += Upgrader_UpgradeCompleted;
                                        deviceUpgrader.SendPackPercentChanged += Upgrader_SendPackPercentChanged;
                                        _updateToken.Reset();
                                        await deviceUpgrader.UpgradeAsync(updateInfo.url, DeviceInfo.EndPoint);
                                        await _updateToken.Wait();
                                        deviceUpgrader.UpgradeCompleted -= Upgrader_UpgradeCompleted;
                                        deviceUpgrader.SendPackPercentChanged -= Upgrader_SendPackPercentChanged;
                                        // CurrentVersion changes only when the token reports
                                        // success, while LatestVersion is set after any upgrade
                                        // attempt.
                                        if (_updateToken.IsSucceed)
                                            DeviceInfo.CurrentVersion = updateInfo.version;
                                        DeviceInfo.LatestVersion = updateInfo.version;
                                    }
                                }
                                else
                                    await _dialogService.SnackbarAsync("已是最新固件");
                            }
                            // Closes a loading dialog left open by the check or the upgrade, on
                            // every path through the Mattress case.
                            await _dialogService.DismissLoadingAsync();
                            break;
                    }
                }
            });

            UnbindDeviceCommand = new LockDelegateCommand(async () =>
            {
                var result = await _dialogService.ConfirmAsync("是否要删除此设备?", "提示", "删除", "取消");
                if (result == true)
                {
                    // Runs only after a true answer. A false return from Remove leaves the device
                    // and the page as they were and only shows a snackbar.
                    bool removeResult = DeviceManager.Instance.Remove(DeviceInfo);
                    if (removeResult)
                    {
                        var removedDevice = DeviceInfo;
                        // Cleared before going back so OnNavigatedFrom does not store the removed
                        // device again; the removed object is passed back under REMOVE_DEVICE.
                        DeviceInfo = null;
                        await NavigationService.GoBackAsync(new AppNavigationParameters { { Constants.REMOVE_DEVICE, removedDevice } });
                    }
                    else
                        await _dialogService.SnackbarAsync("删除设备失败");
                }
            });
        }

        private void Upgrader_SendPackPercentChanged(object sender, SendPackPercentChangedEventArgs e)
        {
            // Example: a Percent of 0.5 shows 50%, and at exactly 1 the text switches to
            // confirming the result.
            _dialogService.LoadingAsync($"固件升级中({(int)(e.Percent * 100)}%)...");
            if (e.Percent == 1)
                _dialogService.LoadingAsync($"正在确认固件升级结果...");
        }

        /// <summary>
        /// The message depends only on whether Error is empty, but the token gets e.Succeed, and
        /// that value decides whether CurrentVersion is updated.
        /// </summary>
        private void Upgrader_UpgradeCompleted(object sender, UpgradeCompletedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Error))
                _dialogService.SnackbarAsync("升级固件失败，请稍后再试。" + e.Error);
            else
                _dialogService.SnackbarAsync("固件升级成功");
            _updateToken.Complete(e.Succeed);
        }

        public override void OnInitialized(AppNavigationParameters parameters)
        {
            base.OnInitialized(parameters);

            // If DEVICE_INFO is missing, DeviceInfo stays null and the rename and update commands
            // do nothing.
            if (parameters.TryGetValue(Constants.DEVICE_INFO, out DeviceInfo info))
            {
                DeviceInfo = info;
                CanCheckUpdate = DeviceInfo.DeviceType == DeviceType.Mattress;
                IsRealTimeDevice = DeviceModuleBase.IsRealTimeDeviceType(DeviceInfo.DeviceType);
            }
        }

        public override void OnNavigatedFrom(AppNavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            // Writes edits such as a new name or version back to DeviceManager, on Back navigation
            // only.
            if (parameters.NavigationMode == AppNavigationMode.Back && DeviceInfo != null)
                DeviceManager.Instance.Set(DeviceInfo);
        }
    }
}

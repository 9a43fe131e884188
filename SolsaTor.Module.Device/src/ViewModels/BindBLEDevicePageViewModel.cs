/*
 * Drives the page that scans for Bluetooth LE devices of one type and adds a chosen one to the
 * user's device list. OnInitialized reads the device type, sets the scan name filters and starts a
 * scan. The bind command stops scanning, gives the endpoint its notify and write characteristics,
 * and hands it to DeviceBinder. Results come back through two DeviceBinder events.
 * DeviceInfoReceived runs a server check-and-bind, an optional firmware upgrade and an optional
 * coupon step, while BindDeviceCompleted reports the binder's own result. Both end in
 * AddNewDeviceAsync, which stores a successful device and goes back to the device list page.
 */
using SolsaTor.Core.Bracelet;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Common;
using SolsaTor.Core.Device;
using SolsaTor.Core.Mattress;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SelreLix.Core.Commands;
using SelreLix.Core.IO.BLE;
using SelreLix.Core.IO;
using SelreLix.Core.Navigation;
using SelreLix.Core.Services;
using SelreLix.Core;
using Prism.Commands;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using System;

namespace SolsaTor.Module.Device.ViewModels
{
    public class BindBLEDevicePageViewModel : ViewModelBase
    {
        /// <summary>
        /// Set only when a bind succeeds in AddNewDeviceAsync, and cleared after each scan that
        /// runs.
        /// </summary>
        private DeviceInfo _deviceInfo;
        private DeviceType deviceType;

        private IDialogService _dialogService;
        private DeviceUpgraderBase _deviceUpgrader;
        /// <summary>
        /// Shared between an upgrade in progress and Upgrader_UpgradeCompleted: the upgrade path
        /// resets and awaits it, and the completion handler completes it with the result.
        /// </summary>
        private readonly WaitActionCompletedToken _updateToken = new WaitActionCompletedToken();

        public DeviceBinderBase DeviceBinder { get; }

        /// <summary>
        /// Set from the navigation parameter in OnInitialized. It picks which bind API
        /// DeviceInfoReceived calls and is copied onto the stored DeviceInfo.
        /// </summary>
        public DeviceType DeviceType
        {
            get => deviceType;
            set => SetProperty(ref deviceType, value);
        }

        public ICommand BackCommand { get; }

        public ICommand StartScanCommand { get; }

        public ICommand BindDeviceCommand { get; }

        public BindBLEDevicePageViewModel(IAppNavigationService navigationService, IDialogService dialogService, DeviceBinderBase deviceBinder, DeviceUpgraderBase deviceUpgrader) : base(navigationService)
        {
            _dialogService = dialogService;
            DeviceBinder = deviceBinder;

            // These handlers stay attached until the page is left with Back navigation, where
            // OnNavigatedFrom detaches them.
            DeviceBinder.IsLocal = false;
            DeviceBinder.DeviceInfoReceived += DeviceBinder_DeviceInfoReceived;
            DeviceBinder.BindDeviceCompleted += DeviceBinder_BindDeviceCompleted;

            _deviceUpgrader = deviceUpgrader;

            // Does nothing while a scan is running, so repeated taps don't start overlapping
            // scans; a non-empty string returned by the scan is shown as a snackbar.
            StartScanCommand = new DelegateCommand(async () =>
            {
                if (!DeviceBinder.IsScanning)
                {
                    string message = await DeviceBinder.ScanDeviceAsync();
                    _deviceInfo = null;
                    if (!string.IsNullOrEmpty(message))
                        await _dialogService.SnackbarAsync(message);
                }
            });

            // The parameter must be a BLEEndPoint, or each cast throws InvalidCastException.
            // Scanning is stopped first, and the endpoint gets one notify and one write
            // service/characteristic pair before Bind. Bind is not awaited; the outcome arrives
            // later through DeviceInfoReceived or BindDeviceCompleted, and AddNewDeviceAsync
            // closes the loading dialog opened here.
            BindDeviceCommand = new LockDelegateCommand<object>(async (endPoint) =>
            {
                if (DeviceBinder.IsScanning)
                    await DeviceBinder.StopScanDeviceAsync();

                await _dialogService.LoadingAsync("正在添加设备");

                ((BLEEndPoint)endPoint).NotifyCharacteristicEndPoint = new List<CharacteristicEndPoint>
                {
                    new CharacteristicEndPoint
                    {
                        ServiceGuid = new Guid("0000ffe0-0000-1000-8000-00805f9b34fb"),
                        CharacteristicGuid = new Guid("0000ffe4-0000-1000-8000-00805f9b34fb")
                    }
                };
                ((BLEEndPoint)endPoint).WriteCharacteristicEndPoint = new List<CharacteristicEndPoint>
                {
                    new CharacteristicEndPoint
                    {
                        ServiceGuid = new Guid("0000ffe5-0000-1000-8000-00805f9b34fb"),
                        CharacteristicGuid = new Guid("0000ffe9-0000-1000-8000-00805f9b34fb")
                    }
                };
                DeviceBinder.Bind((BLEEndPoint)endPoint);
            });

        }

        /// <summary>
        /// The first failing check sets the message, in this order: no logged-in user, UUID already
        /// in DeviceManager, then the server bind result. bindSucceed turns true only on a Success
        /// code. A non-BLE endpoint or a DeviceType other than Bracelet or Mattress leaves it false
        /// with an empty message, and so does a null response. As an async void handler, its
        /// exceptions are not returned to the code that raised the event.
        /// </summary>
        private async void DeviceBinder_DeviceInfoReceived(object sender, DeviceInfoReceivedEventArgs e)
        {
            string message = "";
            bool bindSucceed = false;
            // Stays empty unless a firmware upgrade succeeds; the final call then falls back to
            // the version the device reported.
            string version = "";
            if (UserController.Instance.CurrentUserInfo == null)
                message = "请先登录";
            else if (DeviceManager.Instance.Get(e.Uuid) != null)
                message = "已添加过此设备";
            else
            {
                if (e.EndPoint is BLEEndPoint bleEndPoint)
                {
                    WebAPIResponse<BindDeviceResp> bindDeviceResp = null;
                    switch (DeviceType)
                    {
                        case DeviceType.Bracelet:
                            bindDeviceResp = await BraceletAPI.Instance.CheckAndBindBracelet(UserController.Instance.CurrentUserInfo.UUID, e.Uuid, bleEndPoint.MacAddress, e.Uuid, e.Version);
                            break;
                        case DeviceType.Mattress:
                            bindDeviceResp = await MattressAPI.Instance.CheckAndBindMattress(UserController.Instance.CurrentUserInfo.UUID, e.Uuid, bleEndPoint.MacAddress, e.Uuid, e.Version);
                            break;
                    }

                    if (bindDeviceResp != null)
                    {
                        if (bindDeviceResp.Code != ErrorCode.Success)
                            message = bindDeviceResp.Message;
                        else
                        {
                            if(bindDeviceResp.Response != null)
                            {
                                var updateInfo = bindDeviceResp.Response.update;
                                // An update is offered only when the server returns update data
                                // with a non-empty url, and the loading dialog is dismissed before
                                // the confirm dialog is shown.
                                if (updateInfo != null && !string.IsNullOrEmpty(updateInfo.url))
                                {
                                    await _dialogService.DismissLoadingAsync();
                                    bool needUpdate = false;
                                    // A forced update shows a confirm with an empty cancel text
                                    // and upgrades whatever the answer. For an optional update
                                    // only an explicit true answer upgrades, so a null or false
                                    // result skips it.
                                    if (bindDeviceResp.Response.update.is_force)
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
                                        // The handlers are attached and the token is reset before
                                        // UpgradeAsync, so a result from an earlier upgrade can't
                                        // count for this one. The token is then awaited until
                                        // Upgrader_UpgradeCompleted completes it. Both handlers
                                        // are detached afterwards so they don't stack up on the
                                        // shared upgrader the next time.
                                        _deviceUpgrader.UpgradeCompleted += Upgrader_UpgradeCompleted;
                                        _deviceUpgrader.SendPackPercentChanged += Upgrader_SendPackPercentChanged;
                                        _updateToken.Reset();
                                        await _deviceUpgrader.UpgradeAsync(updateInfo.url, e.EndPoint);
                                        await _updateToken.Wait();
                                        _deviceUpgrader.UpgradeCompleted -= Upgrader_UpgradeCompleted;
                                        _deviceUpgrader.SendPackPercentChanged -= Upgrader_SendPackPercentChanged;
                                        // A failed upgrade does not stop the bind; it only keeps
                                        // the version the device reported.
                                        if (_updateToken.IsSucceed)
                                        {
                                            version = updateInfo.version;
                                            await _dialogService.SnackbarAsync("固件升级成功");
                                        }
                                    }
                                }
                                // The coupon step runs only for mattresses whose response shows
                                // the coupon unused, and only if the user answers yes.
                                if (deviceType == DeviceType.Mattress && !bindDeviceResp.Response.coupon_used)
                                {
                                    var result = await _dialogService.ConfirmAsync("是否要使用此监测垫赠送的智能助眠体验券?", "提示", "是", "否");
                                    if (result == true)
                                    {
                                        // A refusal (code 0, which a request that got no reply
                                        // also keeps) shows the error once and stops. Any other
                                        // error asks the user, and the request is retried only
                                        // while they choose to retry.
                                        while(true)
                                        {
                                            var couponResp = await MattressAPI.Instance.UseMattressCoupon(UserController.Instance.CurrentUserInfo.UUID, e.Uuid);
                                            if (couponResp.Code == ErrorCode.Success)
                                                break;
                                            else if(couponResp.Code == ErrorCode.NetworkError)
                                                await _dialogService.SnackbarAsync("使用优惠券失败: " + couponResp.Message);
                                            else
                                            {
                                                var confirmResult = await _dialogService.SnackbarAsync("使用优惠券失败: " + couponResp.Message + ". 是否重新使用?", "重新使用");
                                                if(confirmResult)
                                                    continue;
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                            // Reached once the bind call returned Success, whatever happened in
                            // the upgrade and coupon steps, so a failed coupon still adds the
                            // device.
                            bindSucceed = true;
                        }
                    }
                }
            }
            // Success and failure both go through AddNewDeviceAsync, which also dismisses any
            // loading dialog still open from the bind command.
            await AddNewDeviceAsync(bindSucceed, message, e.EndPoint, e.Uuid, string.IsNullOrEmpty(version) ? e.Version : version);
        }

        /// <summary>
        /// Reports the binder's own result without a UUID or version, so a stored BLE device gets
        /// its MAC address as UUID and an empty version.
        /// </summary>
        private async void DeviceBinder_BindDeviceCompleted(object sender, BindDeviceCompletedEventArgs e)
        {
            await AddNewDeviceAsync(e.BindSucceed, e.BindSucceed ? "" : e.Error, e.Device);
        }

        /// <summary>
        /// Percent is read as a fraction: 0.456 shows 45 because the cast truncates. At exactly 1,
        /// the 100% text is replaced straight away by the confirming text. The dialog calls are not
        /// awaited.
        /// </summary>
        private void Upgrader_SendPackPercentChanged(object sender, SendPackPercentChangedEventArgs e)
        {
            _dialogService.LoadingAsync($"固件已升级{(int)(e.Percent * 100)}%, 请勿退出...");
            if (e.Percent == 1)
                _dialogService.LoadingAsync($"正在确认固件升级结果...");
        }

        /// <summary>
        /// Shows the error, if any, then completes the token with e.Succeed. This releases the wait
        /// in DeviceInfoReceived, which reads IsSucceed from the token.
        /// </summary>
        private void Upgrader_UpgradeCompleted(object sender, UpgradeCompletedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Error))
                _dialogService.SnackbarAsync("升级固件失败, 请稍后再试: " + e.Error);
            _updateToken.Complete(e.Succeed);
        }

        /// <summary>
        /// bindSucceed decides the reported outcome. Only a successful bind creates and stores a device, and
        /// DeviceType must still hold the type the page was opened with.
        /// </summary>
        private async Task AddNewDeviceAsync(bool bindSucceed, string message, IEndPoint endPoint, string uuid = "", string version = "")
        {
            // The outcome is shown for both results; a failure stops here without touching
            // DeviceManager or navigation.
            await _dialogService.DismissLoadingAsync();
            await _dialogService.SnackbarAsync(bindSucceed ? "添加设备成功" : $"添加设备失败: {message}");
            if (bindSucceed)
            {
                // Replaces any earlier _deviceInfo. DeviceName is read from endPoint, so endPoint
                // must be non-null on success.
                _deviceInfo = new DeviceInfo
                {
                    EndPoint = endPoint,
                    UUID = uuid,
                    CurrentVersion = version,
                    DeviceType = DeviceType,
                    DeviceName = endPoint.Name,
                };

                if (_deviceInfo.EndPoint is BLEEndPoint blePoint)
                {
                    // The check ignores case: a name like "My-TV-01" becomes "my-tv-01" and gets
                    // the first service list, while an empty name or any other name gets the
                    // second.
                    if (!string.IsNullOrEmpty(blePoint.Name) && blePoint.Name.ToLower().Contains("tv"))
                        blePoint.ServiceUUIDEndPoint = new List<CharacteristicEndPoint>
                        {
                            new CharacteristicEndPoint
                            {
                                ServiceGuid = new Guid("0000fff0-0000-1000-8000-00805f9b34fb"),
                            }
                        };
                    else
                        blePoint.ServiceUUIDEndPoint = new List<CharacteristicEndPoint>
                        {
                            new CharacteristicEndPoint
                            {
                                ServiceGuid = new Guid("0000ffe5-0000-1000-8000-00805f9b34fb"),
                                                    }
                        };

                    // A bind that reported no UUID, such as one from BindDeviceCompleted, falls
                    // back to the MAC address, so DeviceManager.Get still has a UUID to match.
                    if(string.IsNullOrEmpty(_deviceInfo.UUID))
                        _deviceInfo.UUID = blePoint.MacAddress;
                }

                _deviceInfo.IsEnabled = true;

                // The device is stored before navigating, and GoBackAsync passes the same object
                // to MyDevicePage under NEW_DEVICE.
                DeviceManager.Instance.Set(_deviceInfo);

                await NavigationService.GoBackAsync("MyDevicePage", new AppNavigationParameters
                {
                    { Constants.NEW_DEVICE, _deviceInfo }
                });
            }
        }

        public override void OnInitialized(AppNavigationParameters parameters)
        {
            base.OnInitialized(parameters);

            // Without a DEVICE_TYPE parameter, DeviceType keeps its default and DeviceBinder's
            // filters stay as they were, but the scan still starts. Only Mattress and Bracelet set
            // filters, each a list of three name strings.
            if(parameters.TryGetValue(Constants.DEVICE_TYPE, out DeviceType type))
            {
                this.DeviceType = type;
                switch(DeviceType)
                {
                    case DeviceType.Mattress:
                        DeviceBinder.Filters = new List<string>
                        {
                            "hceshmb",
                            "hceshmc",
                            "tv",
                        };
                        break;
                    case DeviceType.Bracelet:
                        DeviceBinder.Filters = new List<string>
                        {
                            "hcesmbb",
                            "hcesmbc",
                            "tv",
                        };
                        break;
                }
            }
            // Starts the first scan automatically once the type and filters are in place.
            StartScanCommand.Execute(null);
        }

        public override void OnNavigatedFrom(AppNavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            // Only Back navigation detaches the handlers and stops scanning; navigating forward
            // from this page leaves them running.
            if (parameters.NavigationMode == AppNavigationMode.Back)
            {
                if (DeviceBinder != null)
                {
                    DeviceBinder.DeviceInfoReceived -= DeviceBinder_DeviceInfoReceived;
                    DeviceBinder.BindDeviceCompleted -= DeviceBinder_BindDeviceCompleted;
                    DeviceBinder.StopScanDeviceAsync();
                }
            }
        }
    }
}

/*
 * Last step of Wi-Fi box setup: it scans over BLE, binds the chosen endpoint, then sends the
 * ConfigData from the previous page through the data producer and waits for a successful reply. On
 * success it saves a TV DeviceInfo carrying the Wi-Fi credentials and goes back to MyDevicePage
 * with it under NEW_DEVICE. The binder's completion event drives the second half, so
 * _currentEndPoint must be set before Bind runs, and _configData must arrive in OnInitialized
 * before any bind completes.
 */
using BRARENEX.Device.WifiBox;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Device;
using SolsaTor.Module.Device.Logic;
using SelreLix.Core;
using SelreLix.Core.Commands;
using SelreLix.Core.IO;
using SelreLix.Core.IO.BLE;
using SelreLix.Core.IO.Wifi;
using SelreLix.Core.Navigation;
using SelreLix.Core.Services;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SolsaTor.Module.Device.ViewModels
{
    public class BindWifiDevicePageViewModel : ViewModelBase
    {
        /// <summary>
        /// Fixed to TV and stamped on each DeviceInfo this page creates.
        /// </summary>
        public DeviceType DeviceType { get; } = DeviceType.TV;
        public DeviceBinderBase DeviceBinder { get; }
        private DeviceInfo _deviceInfo;
        private ConfigData _configData;
        private BLEEndPoint _currentEndPoint;
        readonly IDialogService _dialogService;
        readonly IDataProducer _dataProducer;

        public ICommand BackCommand { get; }

        public ICommand StartScanCommand { get; }

        public ICommand BindDeviceCommand { get; }

        /// <summary>
        /// Shared by the completion handler, which resets and waits on it, and the data handler,
        /// which completes it on a successful ConfigRespData.
        /// </summary>
        private readonly WaitActionCompletedToken _token = new WaitActionCompletedToken();

        public BindWifiDevicePageViewModel(IAppNavigationService navigationService,
            IDialogService dialogService,
            DeviceBinderBase deviceBinder,
            IDataProducer dataProducer
            )
            : base(navigationService)
        {
            _dialogService = dialogService;
            DeviceBinder = deviceBinder;
            DeviceBinder.IsLocal = true;
            DeviceBinder.Filters = new List<string>() { "tv" };
            DeviceBinder.BindDeviceCompleted += DeviceBinder_BindDeviceCompleted;

            _dataProducer = dataProducer;

            StartScanCommand = new DelegateCommand(async () =>
            {
                if (DeviceBinder.IsScanning == false)
                {
                    // A non-empty returned message is shown to the user; null or empty means there
                    // is nothing to report.
                    string message = await DeviceBinder.ScanDeviceAsync();
                    _deviceInfo = null;
                    if (!string.IsNullOrEmpty(message))
                        await dialogService.SnackbarAsync(message);
                }
            });

            BindDeviceCommand = new LockDelegateCommand<object>(async (object endPoint) =>
            {
                if (DeviceBinder.IsScanning)
                    await DeviceBinder.StopScanDeviceAsync();

                // The command argument must be a BLEEndPoint, or the cast throws
                // InvalidCastException. Its notify and write characteristic lists are then
                // replaced with fixed service/characteristic GUID pairs before binding, so
                // whatever the scan reported for them is discarded.
                _currentEndPoint = (BLEEndPoint)endPoint;
                //TV
                _currentEndPoint.NotifyCharacteristicEndPoint = new List<CharacteristicEndPoint>() { new CharacteristicEndPoint() { ServiceGuid = Guid.Parse("0000ffe0-0000-1000-8000-00805f9b34fb"), CharacteristicGuid = Guid.Parse("0000ffe4-0000-1000-8000-00805f9b34fb") } };
                _currentEndPoint.WriteCharacteristicEndPoint = new List<CharacteristicEndPoint> { new CharacteristicEndPoint() { ServiceGuid = Guid.Parse("0000ffe5-0000-1000-8000-00805f9b34fb"), CharacteristicGuid = Guid.Parse("0000ffe9-0000-1000-8000-00805f9b34fb") } };
                DeviceBinder.Bind(_currentEndPoint);
            });
        }

        /// <summary>
        /// Runs when binding finishes. It opens the producer on the bound device with the Wi-Fi box
        /// decoder and encoder; a failed open only dismisses the loading dialog and reports the
        /// failure.
        /// </summary>
        private async void DeviceBinder_BindDeviceCompleted(object sender, BindDeviceCompletedEventArgs e)
        {
            await _dialogService.LoadingAsync("正在连接WiFi盒子并进行配置...");
            bool succeed = await _dataProducer.Open(e.Device, new DataDecoder(), new DataEncoder());
            if (succeed)
            {
                // Subscribing before Send means a reply that arrives right after the send is still
                // seen.
                _dataProducer.DataReceived += _dataProducer_DataReceived;

                // Reset before sending, so a completion left over from an earlier attempt cannot
                // count for this one.
                _token.Reset();
                await _dataProducer.Send(_configData);
                await _token.Wait(30000, 100);
                // The handler is detached and the producer closed after the wait whatever its
                // outcome; IsSucceed then chooses between the error snackbar and saving the
                // device.
                _dataProducer.DataReceived -= _dataProducer_DataReceived;
                await _dataProducer.Close();
                await _dialogService.DismissLoadingAsync();

                if (!_token.IsSucceed)
                {
                    await _dialogService.SnackbarAsync("配置WiFi盒子失败，请确认配置信息正确");
                }
                else
                {
                    bool bindSucceed = true;
                    string message = "";
                    // Copies the BLE endpoint's identity and characteristic lists and adds the
                    // SSID and password from _configData, so the saved endpoint carries the Wi-Fi
                    // credentials.
                    WifiEndPoint wifiEndPoint = new WifiEndPoint()
                    {
                        Name = _currentEndPoint.Name,
                        DeviceGuid = _currentEndPoint.DeviceGuid,
                        MacAddress = _currentEndPoint.MacAddress,
                        NotifyCharacteristicEndPoint = _currentEndPoint.NotifyCharacteristicEndPoint,
                        ReadCharacteristicEndPoint = _currentEndPoint.ReadCharacteristicEndPoint,
                        ServiceUUIDEndPoint = _currentEndPoint.ServiceUUIDEndPoint,
                        Title = _currentEndPoint.Title,
                        WriteCharacteristicEndPoint = _currentEndPoint.WriteCharacteristicEndPoint,
                        SSID = _configData.WifiName,
                        Pwd = _configData.WifiPwd
                    };
                    await AddNewDeviceAsync(bindSucceed, message, wifiEndPoint);
                }
            }
            else
            {
                await _dialogService.DismissLoadingAsync();
                await _dialogService.SnackbarAsync("连接WiFi盒子失败");
            }
        }

        /// <summary>
        /// Every payload that is not a ConfigRespData is ignored. A response with Succeed false is
        /// only traced, so the token stays incomplete.
        /// </summary>
        private void _dataProducer_DataReceived(object sender, SelreLix.Core.IO.DataReceivedEventArgs e)
        {
            if (e.Data is ConfigRespData configRespData)
            {
                Trace.WriteLine("ConfigRespData.Message: " + configRespData.Message);
                if (configRespData.Succeed)
                {
                    _token.Complete(true);
                }
            }
        }

        /// <summary>
        /// The snackbar text depends only on whether message is empty, and the device is saved only
        /// when bindSucceed is true. uuid falls back to the MAC address; the one caller passes
        /// none, so the MAC becomes the UUID.
        /// </summary>
        private async Task AddNewDeviceAsync(bool bindSucceed, string message, WifiEndPoint endPoint, string uuid = "")
        {
            await _dialogService.SnackbarAsync(string.IsNullOrEmpty(message) ? "添加设备成功" : "添加设备失败: " + message);
            if (bindSucceed)
            {
                _deviceInfo = new DeviceInfo
                {
                    EndPoint = endPoint,
                    UUID = uuid,
                    DeviceType = DeviceType,
                    DeviceName = endPoint.Name
                };

                if (string.IsNullOrEmpty(_deviceInfo.UUID))
                    _deviceInfo.UUID = endPoint.MacAddress;

                _deviceInfo.IsEnabled = true;

                DeviceManager.Instance.Set(_deviceInfo);

                // MyDevicePage just appends this device when it finds NEW_DEVICE, since TV is not
                // a real-time type.
                await NavigationService.GoBackAsync("MyDevicePage", new AppNavigationParameters() { { Constants.NEW_DEVICE, _deviceInfo } });
            }
        }

        public override void OnInitialized(AppNavigationParameters parameters)
        {
            base.OnInitialized(parameters);
            // The key matches the one SetWifiDevicePage sends; if it is absent, _configData stays
            // null. Scanning starts as soon as the page initialises.
            parameters.TryGetValue(nameof(ConfigData), out _configData);
            StartScanCommand.Execute(null);
        }

        public override void OnNavigatedFrom(AppNavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Only Back navigation unhooks the completion handler and stops scanning; forward
            // navigation leaves both in place.
            if (parameters.NavigationMode == AppNavigationMode.Back)
            {
                if (DeviceBinder != null)
                {
                    DeviceBinder.BindDeviceCompleted -= DeviceBinder_BindDeviceCompleted;
                    DeviceBinder.StopScanDeviceAsync();
                }
            }
        }
    }
}

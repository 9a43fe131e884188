/*
 * Middle step of Wi-Fi box setup: it receives the ConfigData built by SetWifiInfoPage and lets the
 * user choose whether the box pairs with a bracelet or a mattress. For a bracelet it scans over
 * BLE and records the chosen bracelet's MAC in HandMac. NextStep then passes the same ConfigData
 * on to BindWifiDevicePage. Choosing a type drives the scan through the DeviceType setter, and
 * leaving the page stops scanning.
 */
using BRARENEX.Device.WifiBox;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Device;
using SelreLix.Core.Commands;
using SelreLix.Core.IO.BLE;
using SelreLix.Core.Mvvm;
using SelreLix.Core.Navigation;
using SelreLix.Core.Services;
using Prism.Commands;
using System.Collections.Generic;
using System.Windows.Input;

namespace SolsaTor.Module.Device.ViewModels
{
    public class SetWifiDevicePageViewModel : ViewModelBase
    {
        private DeviceType deviceType;
        public DeviceType DeviceType
        {
            get
            {
                return deviceType;
            }
            set
            {
                // Side effects run only when SetProperty reports a change, so choosing Bracelet
                // twice does not restart the scan. The setter uses StartScanCommand and
                // DeviceBinder, so it must not run before the constructor assigns them.
                if (SetProperty(ref deviceType, value))
                {
                    switch (deviceType)
                    {
                        case DeviceType.Bracelet:
                            StartScanCommand.Execute(null);
                            break;
                        case DeviceType.Mattress:
                            SelectedBraceletDevice = null;
                            DeviceBinder.StopScanDeviceAsync();
                            break;
                    }
                }
            }
        }
        public List<DeviceType> DeviceTypeCollection { get; }
        public DeviceBinderBase DeviceBinder { get; }

        private BLEEndPoint selectedBraceletDevice;
        public BLEEndPoint SelectedBraceletDevice
        {
            get { return selectedBraceletDevice; }
            set { SetProperty(ref selectedBraceletDevice, value); }
        }

        private ConfigData _configData;

        public ICommand SelectDeviceTypeCommand { get; }
        public ICommand StartScanCommand { get; }
        public ICommand SelectDeviceCommand { get; }
        public ICommand NextStepCommand { get; }

        readonly IDialogService _dialogService;
        public SetWifiDevicePageViewModel(
            IAppNavigationService navigationService,
            IDialogService dialogService,
            DeviceBinderBase deviceBinder
            )
            : base(navigationService)
        {

            // Only these two types can be picked; any other DeviceType that reaches NextStep falls
            // into its default branch.
            DeviceTypeCollection = new List<DeviceType>() { DeviceType.Bracelet, DeviceType.Mattress };
            DeviceBinder = deviceBinder;
            DeviceBinder.IsLocal = true;
            DeviceBinder.Filters = new List<string>() { "hcesmbb", "hcesmbc", "tv" };
            _dialogService = dialogService;

            SelectDeviceTypeCommand = new LockDelegateCommand<object>(async (object d) =>
            {
                DeviceType = (DeviceType)d;
            });

            StartScanCommand = new DelegateCommand(async () =>
            {
                SelectedBraceletDevice = null;
                await DeviceBinder.ScanDeviceAsync();
            });

            SelectDeviceCommand = new DelegateCommand<object>((object obj) =>
            {
                SelectedBraceletDevice = (BLEEndPoint)obj;
            });

            NextStepCommand = new LockDelegateCommand(async () =>
            {
                // _configData comes only from New navigation in OnNavigatedTo; without it the flow
                // cannot go on.
                if (_configData == null)
                {
                    await _dialogService.SnackbarAsync("获取配置信息错误，请退出后再试");
                    return;
                }
                switch (DeviceType)
                {
                    case DeviceType.Mattress:
                        // The same ConfigData instance is kept across Back returns, so a Mattress
                        // choice must clear a bracelet MAC left from an earlier pass.
                        _configData.HandMac = "";
                        break;
                    case DeviceType.Bracelet:
                        if (SelectedBraceletDevice == null)
                        {
                            await _dialogService.SnackbarAsync("请选择要配对的手环");
                            return;
                        }
                        // Colons are stripped, so A1:B2:C3 becomes A1B2C3.
                        _configData.HandMac = SelectedBraceletDevice.MacAddress.Replace(":", "");
                        break;
                    default:
                        await _dialogService.SnackbarAsync("请选择要配对的设备类型");
                        return;
                }
                // The key matches the lookup in BindWifiDevicePage.OnInitialized.
                await NavigationService.NavigateAsync("BindWifiDevicePage", new AppNavigationParameters() { { nameof(ConfigData), _configData } });
            });
        }

        public override void OnNavigatedTo(AppNavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters.NavigationMode == AppNavigationMode.New)
            {
                // Read only on New navigation, so coming back from the bind page keeps the same
                // object and its HandMac.
                parameters.TryGetValue(nameof(ConfigData), out _configData);
            }
        }

        public override void OnNavigatedFrom(AppNavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Stops the scan on any navigation away, forward or back.
            DeviceBinder.StopScanDeviceAsync();
        }
    }
}

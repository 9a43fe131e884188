/*
 * Shows the stored devices, sends the user into the add or details flows, and reacts to how it is
 * returned to. A Back return appends a new device, drops a removed one, or, after a details visit,
 * disables another enabled real-time device; each change to an enabled flag is saved through
 * DeviceManager. New navigation asks MattressAPI whether each mattress has a newer version.
 */
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Device;
using SolsaTor.Core.Mattress;
using SolsaTor.Module.Device.Logic;
using SelreLix.Core.Commands;
using SelreLix.Core.Navigation;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace SolsaTor.Module.Device.ViewModels
{
    public class MyDevicePageViewModel : ViewModelBase
    {
        private DeviceInfo _currentDeviceInfo = null;
        public ObservableCollection<DeviceInfo> DeviceCollection { get; set; }
        public ICommand AddDeviceCommand { get; }
        public ICommand SelectDeviceCommand { get; }
        public MyDevicePageViewModel(IAppNavigationService navigationService)
            : base(navigationService)
        {
            // The list is loaded once, when the view model is built; later changes arrive only
            // through navigation parameters.
            var devices = DeviceManager.Instance.GetAll();
            DeviceCollection = new ObservableCollection<DeviceInfo>(devices);

            AddDeviceCommand = new LockDelegateCommand(async () =>
            {
                // Cleared so that coming back from the add flow without a new device does not
                // trigger the details-return branch.
                _currentDeviceInfo = null;
                // With exactly one configured device type the type picker is skipped; TV binds
                // over the Wi-Fi flow, which starts as the type page starts it, every other type
                // over BLE.
                if (DeviceModuleBase.DeviceTypeCollection.Count == 1)
                {
                    if (DeviceModuleBase.DeviceTypeCollection.First() == DeviceType.TV)
                    {
                        await NavigationService.NavigateAsync("ConfirmResetDevicePage");
                    }
                    else
                    {
                        await NavigationService.NavigateAsync("BindBLEDevicePage", new AppNavigationParameters() { { Device.Constants.DEVICE_TYPE, DeviceModuleBase.DeviceTypeCollection[0] } });
                    }
                }
                else
                {
                    await NavigationService.NavigateAsync("DeviceTypePage");
                }
            });

            SelectDeviceCommand = new LockDelegateCommand<DeviceInfo>(async (DeviceInfo selectedDevice) =>
            {
                if (selectedDevice == null) return;
                // Recorded so the Back handler knows a details visit happened and which device it
                // concerned.
                _currentDeviceInfo = selectedDevice;
                await NavigationService.NavigateAsync("DeviceDetailsPage", new AppNavigationParameters() { { Device.Constants.DEVICE_INFO, selectedDevice } });
            });
        }

        public async override void OnNavigatedTo(AppNavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            switch (parameters.NavigationMode)
            {
                case AppNavigationMode.Back://返回当前页面
                    // The branches are tried in order: a new device first, then a removal, then a
                    // return from details.
                    if (parameters.TryGetValue(Constants.NEW_DEVICE, out DeviceInfo deviceInfo))
                    {
                        if (DeviceModuleBase.IsRealTimeDeviceType(deviceInfo.DeviceType))
                        {
                            //在线模式下，只能存在一个实时通讯设备
                            var disabledDevices = DeviceCollection.Where(d => d.IsEnabled && DeviceModuleBase.IsRealTimeDeviceType(d.DeviceType));
                            foreach (var enabledDeviceInfo in disabledDevices)
                            {
                                enabledDeviceInfo.IsEnabled = false;
                                DeviceManager.Instance.Set(enabledDeviceInfo);
                            }
                        }
                        DeviceCollection.Add(deviceInfo);
                    }
                    else if (parameters.TryGetValue(Constants.REMOVE_DEVICE, out DeviceInfo removeDeviceInfo))
                    {
                        if (DeviceCollection.Contains(removeDeviceInfo)) DeviceCollection.Remove(removeDeviceInfo);
                    }
                    else if (_currentDeviceInfo != null) //去设备详情页后返回刷新列表
                    {
                        DeviceInfo disableDeviceInfo;
                        // Acts only when the device just viewed is an enabled real-time type. Then
                        // the first other enabled real-time device with a different UUID is
                        // disabled and saved, and any further ones are left as they are.
                        if (DeviceModuleBase.IsRealTimeDeviceType(_currentDeviceInfo.DeviceType) && _currentDeviceInfo.IsEnabled &&
                            (disableDeviceInfo = DeviceCollection.FirstOrDefault(d => d.IsEnabled && (d.UUID != _currentDeviceInfo.UUID) && DeviceModuleBase.IsRealTimeDeviceType(d.DeviceType))) != null)
                        {
                            //在线模式下，只能存在一个实时通讯设备, _currentDeviceInfo已经有了最新的设置，只要把其它启用了的设备给禁用就好
                            disableDeviceInfo.IsEnabled = false;
                            DeviceManager.Instance.Set(disableDeviceInfo);
                        }
                    }
                    break;
                case AppNavigationMode.New:
                    var mattressCollection = DeviceCollection.Where(d => d.DeviceType == DeviceType.Mattress);
                    foreach (var mattress in mattressCollection)
                    {
                        // Only mattresses with no known latest version, or whose latest version
                        // equals the current one, are checked. Example: current 1.0 and latest 1.0
                        // is checked; a reply with update version 1.1 stores 1.1, and the mattress
                        // is skipped on later visits until the two match again. A reply without an
                        // update sets latest to current; a failed reply changes nothing.
                        if (string.IsNullOrEmpty(mattress.LatestVersion) || (mattress.CurrentVersion == mattress.LatestVersion))
                        {
                            var response = await MattressAPI.Instance.CheckMattressDevice(mattress.UUID, mattress.CurrentVersion);
                            if (response.Code == Core.Web.ErrorCode.Success)
                            {
                                var updateInfo = response.Response.update;
                                if (updateInfo != null) mattress.LatestVersion = updateInfo.version; else mattress.LatestVersion = mattress.CurrentVersion;
                                DeviceManager.Instance.Set(mattress);
                            }
                        }

                    }
                    break;
            }
        }
    }
}

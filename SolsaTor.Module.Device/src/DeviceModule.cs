using SolsaTor.Core.Device;
using SolsaTor.Module.Device.Logic;
using SolsaTor.Module.Device.ViewModels;
using SolsaTor.Module.Device.Views;
using SolsaTor.Xam.Device;
using SelreLix.Core.IO;
using SelreLix.IO.Xamarin.BLE;
using Prism.Ioc;

namespace SolsaTor.Module.Device
{
    /// <summary>
    /// Prism module for the device screens, binding and upgrading over Bluetooth LE. The app calls
    /// DeviceModuleBase.Init with the device types it offers before adding it to the catalog.
    /// </summary>
    public class DeviceModule : DeviceModuleBase
    {
        public override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            base.RegisterTypes(containerRegistry);

            // A new binder and upgrader for each page, since each page hangs its own handlers on
            // them.
            containerRegistry.Register<DeviceBinderBase, BLEDeviceBinder>();
            containerRegistry.Register<DeviceUpgraderBase, BLEDeviceUpgrader>();
            // The link to the Wi-Fi box; BindWifiDevicePage opens it on the bound box with the
            // box's codec and closes it when the configuration is done.
            containerRegistry.RegisterSingleton<IDataProducer>(() => new BLEDataProducer(null, null, null));

            containerRegistry.RegisterForNavigation<MyDevicePage, MyDevicePageViewModel>();
            containerRegistry.RegisterForNavigation<DeviceTypePage, DeviceTypePageViewModel>();
            containerRegistry.RegisterForNavigation<BindBLEDevicePage, BindBLEDevicePageViewModel>();
            containerRegistry.RegisterForNavigation<DeviceDetailsPage, DeviceDetailsPageViewModel>();
            containerRegistry.RegisterForNavigation<ConfirmResetDevicePage, ConfirmResetDevicePageViewModel>();
            containerRegistry.RegisterForNavigation<SetWifiInfoPage, SetWifiInfoPageViewModel>();
            containerRegistry.RegisterForNavigation<SetWifiDevicePage, SetWifiDevicePageViewModel>();
            containerRegistry.RegisterForNavigation<BindWifiDevicePage, BindWifiDevicePageViewModel>();
        }
    }
}

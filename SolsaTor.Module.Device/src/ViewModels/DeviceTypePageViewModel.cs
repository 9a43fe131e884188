/*
 * Sorts the device types the module registers into bracelet, mattress and Wi-Fi lists for the type
 * picker, and routes the chosen type. Bracelet and mattress open the BLE bind page with the type
 * passed as DEVICE_TYPE, and Wi-Fi opens the reset confirmation page.
 */
using SolsaTor.Module.Device.Logic;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Device;
using SelreLix.Core.Navigation;
using Prism.Commands;
using System.Collections.Generic;
using System.Windows.Input;

namespace SolsaTor.Module.Device.ViewModels
{
    public class DeviceTypePageViewModel : ViewModelBase
    {
        public ICommand SelectDeviceTypeCommand { get; }
        public List<DeviceType> BraceletDeviceCollection { get; } = new List<DeviceType>();
        public List<DeviceType> MattressDeviceCollection { get; } = new List<DeviceType>();
        public List<DeviceType> WifiDeviceCollection { get; } = new List<DeviceType>();

        public DeviceTypePageViewModel(IAppNavigationService navigationService) : base(navigationService)
        {
            // Types other than these three are skipped. Each list gets one entry per matching
            // item, so a type repeated in the collection appears twice.
            if (DeviceModuleBase.DeviceTypeCollection.Count > 0)
            {
                foreach (var type in DeviceModuleBase.DeviceTypeCollection)
                {
                    switch(type)
                    {
                        case DeviceType.Bracelet:
                            BraceletDeviceCollection.Add(type);
                            break;
                        case DeviceType.Mattress:
                            MattressDeviceCollection.Add(type);
                            break;
                        case DeviceType.Wifi:
                            WifiDeviceCollection.Add(type);
                            break;
                    }
                }
            }
            // The parameter is matched against constant patterns, so null or anything that isn't
            // one of these three DeviceType values navigates nowhere.
            SelectDeviceTypeCommand = new DelegateCommand<object>(async (deviceType) =>
            {
                switch (deviceType)
                {
                    case DeviceType.Mattress:
                    case DeviceType.Bracelet:
                        await NavigationService.NavigateAsync("BindBLEDevicePage", new AppNavigationParameters 
                        {
                            { Constants.DEVICE_TYPE, deviceType }
                        });
                        break;
                    case DeviceType.Wifi:
                        await NavigationService.NavigateAsync("ConfirmResetDevicePage");
                        break;
                }
            });
        }
    }
}

/*
 * Backs the reset confirmation page opened when TV is the only configured device type; it only
 * passes navigation to its base.
 */
using SolsaTor.Core.Common.ViewModels;
using SelreLix.Core.Commands;
using SelreLix.Core.Navigation;

namespace SolsaTor.Module.Device.ViewModels
{
    public class ConfirmResetDevicePageViewModel : ViewModelBase
    {
        public ConfirmResetDevicePageViewModel(IAppNavigationService navigationService)
            : base(navigationService)
        {
        }
    }
}

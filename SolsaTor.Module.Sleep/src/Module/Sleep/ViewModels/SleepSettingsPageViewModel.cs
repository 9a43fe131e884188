/*
 * Exposes the shared sleep configuration singleton to the settings page through Configuration; the
 * view model adds nothing beyond the base navigation setup.
 */
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Module.Sleep.Configuration;
using SelreLix.Core.Navigation;

namespace SolsaTor.Module.Sleep.ViewModels
{
    public class SleepSettingsPageViewModel : ViewModelBase
    {
        public SleepConfigurationManager Configuration { get; } = SleepConfigurationManager.Instance;


        #region Constructors

        public SleepSettingsPageViewModel(
            IAppNavigationService navigationService)
            : base(navigationService)
        {
        }

        #endregion
    }
}

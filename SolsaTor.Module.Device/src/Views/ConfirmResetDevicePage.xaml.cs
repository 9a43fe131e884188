using SolsaTor.UI.Views;

namespace SolsaTor.Module.Device.Views
{
    /// <summary>
    /// Asks the user to reset the Wi-Fi box before it is set up.
    /// </summary>
    public partial class ConfirmResetDevicePage : ContentPageBase
    {
        public ConfirmResetDevicePage()
        {
            InitializeComponent();
        }
    }
}

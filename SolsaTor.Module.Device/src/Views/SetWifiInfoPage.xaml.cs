using SolsaTor.UI.Views;

namespace SolsaTor.Module.Device.Views
{
    /// <summary>
    /// Takes the network name and password the Wi-Fi box is to join.
    /// </summary>
    public partial class SetWifiInfoPage : ContentPageBase
    {
        public SetWifiInfoPage()
        {
            InitializeComponent();
        }
    }
}

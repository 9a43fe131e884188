using SolsaTor.UI.Views;

namespace SolsaTor.Module.Device.Views
{
    /// <summary>
    /// Lists the Wi-Fi boxes found; a tap sends the chosen box its configuration.
    /// </summary>
    public partial class BindWifiDevicePage : ContentPageBase
    {
        public BindWifiDevicePage()
        {
            InitializeComponent();
        }
    }
}

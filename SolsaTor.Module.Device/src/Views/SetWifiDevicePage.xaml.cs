using SolsaTor.UI.Views;

namespace SolsaTor.Module.Device.Views
{
    /// <summary>
    /// Chooses whether the Wi-Fi box serves a mattress or a found bracelet.
    /// </summary>
    public partial class SetWifiDevicePage : ContentPageBase
    {
        public SetWifiDevicePage()
        {
            InitializeComponent();
        }
    }
}

using SolsaTor.UI.Views;

namespace SolsaTor.Module.Device.Views
{
    /// <summary>
    /// One bound device: its name, version and switch, the update check and removal.
    /// </summary>
    public partial class DeviceDetailsPage : ContentPageBase
    {
        public DeviceDetailsPage()
        {
            InitializeComponent();
        }
    }
}

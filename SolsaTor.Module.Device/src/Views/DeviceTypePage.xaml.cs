using SolsaTor.UI.Views;

namespace SolsaTor.Module.Device.Views
{
    /// <summary>
    /// Lets the user pick the kind of device to add.
    /// </summary>
    public partial class DeviceTypePage : ContentPageBase
    {
        public DeviceTypePage()
        {
            InitializeComponent();
        }
    }
}

using SolsaTor.UI.Views;

namespace SolsaTor.Module.Device.Views
{
    /// <summary>
    /// Lists the Bluetooth devices found of the chosen type; a tap binds one.
    /// </summary>
    public partial class BindBLEDevicePage : ContentPageBase
    {
        public BindBLEDevicePage()
        {
            InitializeComponent();
        }
    }
}

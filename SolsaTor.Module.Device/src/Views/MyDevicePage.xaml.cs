using SolsaTor.UI.Views;

namespace SolsaTor.Module.Device.Views
{
    /// <summary>
    /// Lists the bound devices; a tap opens a device's details.
    /// </summary>
    public partial class MyDevicePage : ContentPageBase
    {
        public MyDevicePage()
        {
            InitializeComponent();
        }
    }
}

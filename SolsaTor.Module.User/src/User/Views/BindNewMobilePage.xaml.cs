using SolsaTor.UI.Views;

namespace SolsaTor.Module.User.Views
{
    /// <summary>
    /// Binds a phone number to the signed-in account with an SMS code.
    /// </summary>
    public partial class BindNewMobilePage : ContentPageBase
    {
        public BindNewMobilePage()
        {
            InitializeComponent();
        }
    }
}

using SolsaTor.UI.Views;

namespace SolsaTor.Module.Users.Views
{
    /// <summary>
    /// Links a user name and password to the signed-in account, or registers a new one.
    /// </summary>
    public partial class BindPwdUserPage : ContentPageBase
    {
        public BindPwdUserPage()
        {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a popup page that builds its XAML-declared layout and consumes the hardware back
 * button, so that button cannot dismiss the popup.
 */
using System.Linq.Expressions;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Essentials;
using Prism.Services;
using SolsaTor.Core.Common.Extensions;
using SolsaTor.Core.Users.Enums;
using SolsaTor.UI.Views;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace SolsaTor.Module.Users.Views
{
    public partial class ServerAndDevcodePage : PopupPage
    {
        public ServerAndDevcodePage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returning true marks the press as handled, so the popup plugin does not close this popup
        /// in response to it.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            //禁用返回按钮
            return true;
        }
    }
}

using System.Linq.Expressions;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Essentials;
using Prism.Events;
using Prism.AppModel;
using Prism.Services;
using SelreLix.Models.Args;
using SelreLix.Interfaces.Displays;
using SolsaTor.Core.Common.SolsaTorSetting;
using SolsaTor.Core.Common.Extensions;
using SolsaTor.Core.Web.CrossCutting;
using SolsaTor.Core.Web.Models;
using SolsaTor.Core.Business.Business;
using SolsaTor.Core.Business.Servers;
using SolsaTor.Core.Users.Business;
using SolsaTor.Core.Users.Model;
using SolsaTor.Core.Users.Notification;
using SolsaTor.Core.Users.App;
using SolsaTor.Core.Users.Enums;
using SolsaTor.UI.Libraries;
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
        /// Returning true marks the hardware back press as handled, so the popup stays open; it can
        /// only be closed by removing it from the popup stack in code.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            //禁用返回按钮
            return true;
        }
    }
}

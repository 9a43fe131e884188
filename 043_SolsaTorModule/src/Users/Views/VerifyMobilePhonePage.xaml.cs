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
using SolsaTor.Core.Web.Platforms;
using SolsaTor.Core.Business.Business;
using SolsaTor.Core.Business.Servers;
using SolsaTor.Core.Users.Model;
using SolsaTor.Core.Users.Business;
using SolsaTor.Core.Users.Notification;
using SolsaTor.Core.Users.Resx;
using SolsaTor.Core.Users.App;
using SolsaTor.Core.Users.Enums;
using SolsaTor.UI.Libraries;
using SolsaTor.UI.Views;
using SolsaTor.UI.ViewModels;

namespace SolsaTor.Module.Users.Views
{
    public partial class VerifyMobilePhonePage : ContentPageBase
    {
        public VerifyMobilePhonePage()
        {
            // Loads the layout from the markup file. This must run before any element named in
            // that markup is used, or those fields are still null.
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a content page that only builds its XAML-declared layout.
 */
using System.Linq.Expressions;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Essentials;
using Prism.Services;
using SolsaTor.Core.Common.Extensions;
using SolsaTor.Core.Users.Enums;
using SolsaTor.UI.Views;

namespace SolsaTor.Module.Users.Views
{
    public partial class VerifyMobilePhonePage : ContentPageBase
    {
        public VerifyMobilePhonePage()
        {
            // InitializeComponent creates the controls declared in the matching XAML, so it has to
            // run before any code uses them.
            InitializeComponent();
        }
    }
}

/*
 * Defines a page whose constructor only loads its XAML layout, adding nothing else to the base
 * page class.
 */
using SelreLix.Xamarin;
using SelreLix.Xamarin.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace evvevo.Views
{
    /// <summary>
    /// 网页视图页
    /// </summary>
    public partial class WebViewPage : SolsaTor.UI.Views.ContentPageBase
    {
        #region 构造方法

        public WebViewPage()
        {
            // Builds the controls declared in the paired XAML file, so named elements stay null
            // until this runs.
            InitializeComponent();
        }

        #endregion
    }
}

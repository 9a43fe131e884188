using System.Collections.Generic;
using System.Linq;
using SelreLix.Core.Navigation;
using Xamarin.Forms;

namespace SolsaTor.UI.Views
{
    /// <summary>
    /// A page whose content holds tabs: besides its own hooks and view model, every
    /// <see cref="TabItemViewBase"/> it holds gets the page's navigation, whether or not it is the
    /// tab on screen.
    /// </summary>
    public class TabPageBase : ContentPageBase
    {
        internal override void Initialize(AppNavigationParameters parameters)
        {
            base.Initialize(parameters);
            foreach (var tab in Tabs(this).ToList()) tab.Initialize(parameters);
        }

        internal override void NavigatedTo(AppNavigationParameters parameters)
        {
            base.NavigatedTo(parameters);
            foreach (var tab in Tabs(this).ToList()) tab.NavigatedTo(parameters);
        }

        internal override void NavigatedFrom(AppNavigationParameters parameters)
        {
            base.NavigatedFrom(parameters);
            foreach (var tab in Tabs(this).ToList()) tab.NavigatedFrom(parameters);
        }

        /// <summary>The tab views among the page's descendants; a tab view's own content is not searched.</summary>
        private static IEnumerable<TabItemViewBase> Tabs(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                if (child is TabItemViewBase tab)
                {
                    yield return tab;
                }
                else
                {
                    foreach (var inner in Tabs(child)) yield return inner;
                }
            }
        }
    }
}

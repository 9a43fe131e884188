/*
 * Implements the app's dialog service on top of the XF.Material dialog singleton: alerts,
 * confirmations, text input, action lists, snackbars and a loading overlay. Every method forwards
 * to MaterialDialog.Instance, mostly with a null configuration. Explicitly passed button labels
 * are padded with two spaces on each side. The loading overlay is kept in one static field.
 * LoadingAsync reuses an open overlay by updating its text, and DismissLoadingAsync closes it and
 * clears the field so the next call opens a new one.
 */
using SelreLix.Core.Services;
using System.Threading.Tasks;
using XF.Material.Forms.UI.Dialogs;
using XF.Material.Forms.UI.Dialogs.Configurations;
using Material = XF.Material.Forms.Material;

namespace SolsaTor.UI.Dialogs
{
    public class DialogService : IDialogService
    {
        #region Loading

        /// <summary>
        /// Null while no overlay is shown. Because the field is static, every DialogService
        /// instance shares the same overlay.
        /// </summary>
        private static IMaterialModalPage _loadingPage;

        #endregion Loading

        #region IDialogService 成员

        public Task AlertAsync(string message, string title = null)
        {
            // A null or empty title selects the overload that takes no title.
            if (string.IsNullOrEmpty(title)) return MaterialDialog.Instance.AlertAsync(message, (MaterialAlertDialogConfiguration)null);
            else return MaterialDialog.Instance.AlertAsync(message, title, (MaterialAlertDialogConfiguration)null);
        }

        public Task AlertAsync(string message, string title, string acknowledgementText)
        {
            // Pads the label with two spaces on each side, so "OK" becomes "  OK  ". The same
            // padding is applied to the button labels below.
            return MaterialDialog.Instance.AlertAsync(message, title, "  " + acknowledgementText + "  ", (MaterialAlertDialogConfiguration)null);
        }

        public Task<bool?> ConfirmAsync(string message, string title = null, string confirmingText = "确定", string dismissiveText = "取消")
        {
            return MaterialDialog.Instance.ConfirmAsync(message, title, "  " + confirmingText + "  ", "  " + dismissiveText + "  ", (MaterialAlertDialogConfiguration)null);
        }

        public async Task DismissLoadingAsync()
        {
            if (_loadingPage != null)
            {
                await _loadingPage.DismissAsync();
                // Cleared only after the dismiss completes. If DismissAsync throws, the field
                // still holds the page.
                _loadingPage = null;
            }
        }

        public Task<string> InputAsync(string title = null, string message = null, string inputText = null, string inputPlaceholder = "请输入内容", string confirmingText = "确定", string dismissiveText = "取消")
        {
            return MaterialDialog.Instance.InputAsync(title, message, inputText, inputPlaceholder, "  " + confirmingText + "  ", "  " + dismissiveText + "  ", (MaterialInputDialogConfiguration)null);
        }

        public async Task LoadingAsync(string message)
        {
            // A call while an overlay is open only replaces its message and opens no second
            // dialog.
            if (_loadingPage != null) _loadingPage.MessageText = message;
            else _loadingPage = await MaterialDialog.Instance.LoadingDialogAsync(message, (MaterialLoadingDialogConfiguration)null);
        }

        public async Task LoadingAsync(string message, string lottieAnimation)
        {
            // The animation is used only when a new overlay is created. An overlay that is already
            // open keeps its current animation.
            if (_loadingPage != null) _loadingPage.MessageText = message;
            else _loadingPage = await MaterialDialog.Instance.LoadingDialogAsync(message, lottieAnimation, (MaterialLoadingDialogConfiguration)null);
        }

        public Task<int> SelectActionAsync(System.Collections.Generic.IList<string> actions, string title = null)
        {
            if (string.IsNullOrEmpty(title))
            {
                return MaterialDialog.Instance.SelectActionAsync(actions, (MaterialSimpleDialogConfiguration)null);
            }
            else
            {
                return MaterialDialog.Instance.SelectActionAsync(title, actions, (MaterialSimpleDialogConfiguration)null);
            }
        }

        public Task SnackbarAsync(string message, int msDuration = 0)
        {
            // Zero or negative durations fall back to 2750 ms, so SnackbarAsync("Saved") and
            // SnackbarAsync("Saved", -5) both show for 2750 ms.
            if (msDuration > 0) return MaterialDialog.Instance.SnackbarAsync(message, msDuration, (MaterialSnackbarConfiguration)null);
            else return MaterialDialog.Instance.SnackbarAsync(message, 2750, (MaterialSnackbarConfiguration)null);
        }

        public Task<bool> SnackbarAsync(string message, string actionButtonText, int msDuration = 0)
        {
            // The tint comes from the "Material.Color.Primary" resource. It applies only to this
            // action-button overload.
            var configuration = new MaterialSnackbarConfiguration
            {
                TintColor = Material.GetResource<Xamarin.Forms.Color>("Material.Color.Primary"),
            };
            // Same fallback as above: msDuration 0 gives 2750 ms, while 4000 is passed through
            // unchanged.
            if (msDuration > 0) return MaterialDialog.Instance.SnackbarAsync(message, "  " + actionButtonText + "  ", msDuration, configuration);
            else return MaterialDialog.Instance.SnackbarAsync(message, "  " + actionButtonText + "  ", 2750, configuration);
        }

        #endregion IDialogService 成员
    }
}

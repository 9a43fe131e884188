/*
 * Wraps the XF.Material.Forms `MaterialDialog.Instance` calls for confirmations, alerts,
 * snackbars, input prompts, action sheets and a loading dialog. Every custom button label gets two
 * spaces added on each side. Snackbars fall back to 2750 ms when no positive duration is given.
 * One static field holds the loading dialog, so repeated `LoadingAsync` calls reuse the page on
 * screen, and `DismissLoadingAsync` closes it and clears the field.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using XF.Material.Forms;
using XF.Material.Forms.UI.Dialogs;
using XF.Material.Forms.UI.Dialogs.Configurations;

namespace SolsaTor.UI.Dialogs
{
    /// <summary>
    /// Material Design 对话窗帮助类。
    /// </summary>
    public static class Dialog
    {
        /// <summary>
        /// Shared by every caller of this class. Null means this class has no loading dialog open.
        /// `LoadingAsync` sets it and `DismissLoadingAsync` resets it.
        /// </summary>
        private static IMaterialModalPage _loadingPage; //更多加载对话框

        /// <summary>
        /// 显示一条信息，并询问确认。
        /// </summary>
        /// <param name="message">信息。</param>
        /// <param name="title">标题。</param>
        /// <param name="confirmingText">“确认”按钮文本。</param>
        /// <param name="dismissiveText">“取消”按钮文本。</param>
        public static Task<bool?> ConfirmAsync(string message, string title = null,
            string confirmingText = "确定", string dismissiveText = "取消")
        {
            // Both labels are padded, so the default "确定" is passed as "  确定  ". The nullable
            // result from the library is returned unchanged.
            return MaterialDialog.Instance.ConfirmAsync(message, title, "  " + confirmingText + "  ", "  " + dismissiveText + "  ");
        }

        /// <summary>
        /// 显示一条信息。
        /// </summary>
        /// <param name="message">信息。</param>
        /// <param name="title">标题。</param>
        public static Task AlertAsync(string message, string title = null)
        {
            // A null or empty title calls the message-only overload instead of passing the empty
            // title on.
            if (string.IsNullOrEmpty(title))
                return MaterialDialog.Instance.AlertAsync(message);
            return MaterialDialog.Instance.AlertAsync(message, title);
        }

        /// <summary>
        /// 显示一条信息。
        /// </summary>
        /// <param name="message">信息。</param>
        /// <param name="title">标题。</param>
        /// <param name="acknowledgementText">确认按钮文本。</param>
        public static Task AlertAsync(string message, string title, string acknowledgementText)
        {
            // Unlike the two-argument overload, the title here is passed through even when it is
            // null or empty.
            return MaterialDialog.Instance.AlertAsync(message, title, "  " + acknowledgementText + "  ");
        }

        /// <summary>
        /// 显示一条信息。
        /// </summary>
        /// <param name="message">信息。</param>
        public static Task SnackbarAsync(string message, int msDuration = 0)
        {
            // Zero (the default) or any negative value falls back to 2750 ms. For example, -5
            // gives 2750, while 4000 is passed as 4000.
            if (msDuration > 0)
                return MaterialDialog.Instance.SnackbarAsync(message, msDuration);
            return MaterialDialog.Instance.SnackbarAsync(message, 2750);
        }

        /// <summary>
        /// 显示一条信息。
        /// </summary>
        /// <param name="message">信息。</param>
        /// <param name="actionButtonText">操作按钮文本。</param>
        public static Task<bool> SnackbarAsync(string message, string actionButtonText,
            int msDuration = 0)
        {
            // Tints the action button with the app resource "Material.Color.Primary". The resource
            // is looked up on each call.
            var config = new MaterialSnackbarConfiguration
            {
                TintColor = Material.GetResource<Xamarin.Forms.Color>("Material.Color.Primary")
            };
            // Uses the same duration fallback as the message-only overload, with the action label
            // padded by two spaces on each side.
            if (msDuration > 0)
                return MaterialDialog.Instance.SnackbarAsync(message, "  " + actionButtonText + "  ", msDuration, config);
            return MaterialDialog.Instance.SnackbarAsync(message, "  " + actionButtonText + "  ", 2750, config);
        }

        /// <summary>
        /// 显示“正在加载”的对话框，该对话框将始终存在，直到关闭为止。
        /// 如果覆盖，则呈现新文本而不创建新页面。
        /// </summary>
        /// <param name="message">信息。</param>
        public static async Task LoadingAsync(string message)
        {
            // If a dialog is already open, only its message text changes and no new page is
            // created. Otherwise the new page is stored for later updates and dismissal.
            if (_loadingPage != null)
                _loadingPage.MessageText = message;
            else
                _loadingPage = await MaterialDialog.Instance.LoadingDialogAsync(message);
        }

        /// <summary>
        /// 显示“正在加载”的对话框，该对话框将始终存在，直到关闭为止。
        /// 如果覆盖，则呈现新文本而不创建新页面。
        /// </summary>
        /// <param name="message">信息。</param>
        /// <param name="lottieAnimation">Lottie 动画。</param>
        public static async Task LoadingAsync(string message, string lottieAnimation)
        {
            // If a dialog already exists, whichever overload created it, `lottieAnimation` is
            // ignored and only the text is replaced.
            if (_loadingPage != null)
                _loadingPage.MessageText = message;
            else
                _loadingPage = await MaterialDialog.Instance.LoadingDialogAsync(message, lottieAnimation);
        }

        /// <summary>
        /// 隐藏已显示的加载对话框。
        /// </summary>
        public static async Task DismissLoadingAsync()
        {
            // Does nothing when no dialog was opened through this class, so extra calls have no
            // effect.
            if (_loadingPage != null)
            {
                await _loadingPage.DismissAsync();
                // The field is cleared only after dismissal finishes, so the next `LoadingAsync`
                // creates a fresh page. If `DismissAsync` throws, the old reference stays.
                _loadingPage = null;
            }
        }

        /// <summary>
        /// 显示输入对话框。
        /// </summary>
        /// <param name="title">对话框标题。</param>
        /// <param name="message">对话框内容。</param>
        /// <param name="inputText">输入文本。</param>
        /// <param name="inputPlaceholder">输入占位符。</param>
        /// <param name="confirmingText">“确定”按钮文本。</param>
        /// <param name="dismissiveText">“取消”按钮文本。</param>
        public static async Task<string> InputAsync(string title = null,
            string message = null, string inputText = null, string inputPlaceholder = "请输入内容",
            string confirmingText = "确定", string dismissiveText = "取消")
        {
            // Button labels are padded like the other dialogs. The string the library returns is
            // passed back as is.
            return await MaterialDialog.Instance.InputAsync(title, message, inputText, inputPlaceholder, "  " + confirmingText + "  ", "  " + dismissiveText + "  ");
        }

        /// <summary>
        /// 显示操作表对话框，让用户选择一个操作。
        /// </summary>
        /// <param name="actions">要显示的操作。</param>
        /// <param name="title">操作表标题。</param>
        public static Task<int> SelectActionAsync(IList<string> actions, string title = null)
        {
            // A null or empty title uses the title-less overload. The library's integer result for
            // the chosen action is returned unchanged.
            if (string.IsNullOrEmpty(title))
            {
                return MaterialDialog.Instance.SelectActionAsync(actions);
            }

            return MaterialDialog.Instance.SelectActionAsync(title, actions);
        }
    }
}

using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelreLix.Core.Services
{
    /// <summary>
    /// Dialogs, the loading indicator and snackbars shown by view models and controllers.
    /// </summary>
    public interface IDialogService
    {
        Task AlertAsync(string message, string title = null);

        Task AlertAsync(string message, string title, string acknowledgementText);

        /// <summary>
        /// True when confirmed, false when dismissed, null when closed otherwise.
        /// </summary>
        Task<bool?> ConfirmAsync(string message, string title = null, string confirmingText = "确定", string dismissiveText = "取消");

        /// <summary>
        /// The text entered, or null when cancelled.
        /// </summary>
        Task<string> InputAsync(string title = null, string message = null, string inputText = null, string inputPlaceholder = "请输入内容", string confirmingText = "确定", string dismissiveText = "取消");

        /// <summary>
        /// Shows the loading indicator, or changes its message when it is already shown.
        /// </summary>
        Task LoadingAsync(string message);

        Task LoadingAsync(string message, string lottieAnimation);

        Task DismissLoadingAsync();

        /// <summary>
        /// Index of the chosen action.
        /// </summary>
        Task<int> SelectActionAsync(IList<string> actions, string title = null);

        /// <summary>
        /// A duration of 0 or less uses the default; see <see cref="SnackbarDuration"/>.
        /// </summary>
        Task SnackbarAsync(string message, int msDuration = 0);

        /// <summary>
        /// True when the action button was tapped.
        /// </summary>
        Task<bool> SnackbarAsync(string message, string actionButtonText, int msDuration = 0);
    }

    /// <summary>
    /// Snackbar durations in milliseconds.
    /// </summary>
    public static class SnackbarDuration
    {
        public const int VeryShort = 1000;
        public const int Short = 1500;
    }
}

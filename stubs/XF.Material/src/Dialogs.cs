// Stand-in for XF.Material's dialogs (MaterialDialog.Instance: alert, confirm, input, loading,
// select-action and snackbar), shown as popup pages through Rg.Plugins.Popup. Each call's task
// completes when its dialog is answered: by its buttons, by the back button or a tap outside, by
// its duration (snackbar), or by DismissAsync (loading). A dialog that is open is listed in
// MaterialDialog.Pending and announced by MaterialDialog.Opened; its Confirm/Dismiss/Select/
// TapAction methods answer it as the matching tap does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using XF.Material.Forms.UI.Dialogs.Configurations;

namespace XF.Material.Forms.UI.Dialogs.Configurations
{
    public class MaterialAlertDialogConfiguration { }

    public class MaterialInputDialogConfiguration { }

    public class MaterialLoadingDialogConfiguration { }

    public class MaterialSimpleDialogConfiguration { }

    public class MaterialSnackbarConfiguration
    {
        /// <summary>Colour of the action button's text.</summary>
        public Color TintColor { get; set; } = Color.Default;
    }
}

namespace XF.Material.Forms.UI.Dialogs
{
    public interface IMaterialModalPage
    {
        string MessageText { get; set; }

        Task DismissAsync();
    }

    public class MaterialDialog
    {
        private const string DefaultAcknowledgementText = "Ok";
        private static readonly List<MaterialDialogPage> _pending = new List<MaterialDialogPage>();

        public static MaterialDialog Instance { get; } = new MaterialDialog();

        /// <summary>The dialogs shown and not yet answered, oldest first.</summary>
        public static IReadOnlyList<MaterialDialogPage> Pending
        {
            get { lock (_pending) return _pending.ToList(); }
        }

        /// <summary>Raised when a dialog has been shown.</summary>
        public static event EventHandler<MaterialDialogPage> Opened;

        public Task AlertAsync(string message, MaterialAlertDialogConfiguration configuration = null) =>
            AlertAsync(message, null, DefaultAcknowledgementText, configuration);

        public Task AlertAsync(string message, string title, MaterialAlertDialogConfiguration configuration = null) =>
            AlertAsync(message, title, DefaultAcknowledgementText, configuration);

        public async Task AlertAsync(string message, string title, string acknowledgementText, MaterialAlertDialogConfiguration configuration = null)
        {
            // The configuration argument is never read here, nor in ConfirmAsync, InputAsync,
            // LoadingDialogAsync or SelectActionAsync; XF.Material uses it to set the dialog's
            // colours and fonts, which stay fixed in this stub.
            var dialog = new MaterialAlertDialog(title, message, acknowledgementText, null);
            await ShowAsync(dialog);
            await dialog.Result;
        }

        /// <summary>True for the confirming button, false for the dismissive one, null when closed otherwise.</summary>
        public async Task<bool?> ConfirmAsync(string message, string title, string confirmingText, string dismissiveText, MaterialAlertDialogConfiguration configuration = null)
        {
            var dialog = new MaterialAlertDialog(title, message, confirmingText, dismissiveText);
            await ShowAsync(dialog);
            return await dialog.Result;
        }

        /// <summary>The text entered when confirmed, null when dismissed.</summary>
        public async Task<string> InputAsync(string title, string message, string inputText, string inputPlaceholder, string confirmingText, string dismissiveText, MaterialInputDialogConfiguration configuration = null)
        {
            var dialog = new MaterialInputDialog(title, message, inputText, inputPlaceholder, confirmingText, dismissiveText);
            await ShowAsync(dialog);
            return await dialog.Result;
        }

        public Task<IMaterialModalPage> LoadingDialogAsync(string message, MaterialLoadingDialogConfiguration configuration = null) =>
            LoadingDialogAsync(message, null, configuration);

        public async Task<IMaterialModalPage> LoadingDialogAsync(string message, string lottieAnimation, MaterialLoadingDialogConfiguration configuration = null)
        {
            var dialog = new MaterialLoadingDialog(message, lottieAnimation);
            await ShowAsync(dialog);
            return dialog;
        }

        /// <summary>The index of the action chosen, -1 when closed without a choice.</summary>
        public Task<int> SelectActionAsync(IList<string> actions, MaterialSimpleDialogConfiguration configuration = null) =>
            SelectActionAsync(null, actions, configuration);

        public async Task<int> SelectActionAsync(string title, IList<string> actions, MaterialSimpleDialogConfiguration configuration = null)
        {
            if (actions == null || actions.Count == 0) throw new ArgumentException("There are no actions to choose from.", nameof(actions));
            var dialog = new MaterialSimpleDialog(title, actions);
            await ShowAsync(dialog);
            return await dialog.Result;
        }

        /// <summary>Shows the message for msDuration milliseconds.</summary>
        public async Task SnackbarAsync(string message, int msDuration, MaterialSnackbarConfiguration configuration = null)
        {
            var snackbar = new MaterialSnackbar(message, null, msDuration, configuration);
            await ShowAsync(snackbar);
            await snackbar.Result;
        }

        /// <summary>True when the action button was tapped before msDuration milliseconds passed.</summary>
        public async Task<bool> SnackbarAsync(string message, string actionButtonText, int msDuration, MaterialSnackbarConfiguration configuration = null)
        {
            var snackbar = new MaterialSnackbar(message, actionButtonText, msDuration, configuration);
            await ShowAsync(snackbar);
            return await snackbar.Result;
        }

        private static async Task ShowAsync(MaterialDialogPage dialog)
        {
            lock (_pending) _pending.Add(dialog);
            await PopupNavigation.Instance.PushAsync(dialog);
            Opened?.Invoke(Instance, dialog);
            dialog.OnShown();
        }

        internal static Task CloseAsync(MaterialDialogPage dialog)
        {
            lock (_pending)
            {
                if (!_pending.Remove(dialog)) return Task.CompletedTask;
            }
            return PopupNavigation.Instance.PopupStack.Contains(dialog) ? PopupNavigation.Instance.RemovePageAsync(dialog) : Task.CompletedTask;
        }
    }

    /// <summary>A Material dialog: a card over the page, closed by back or a tap outside where it allows.</summary>
    public abstract class MaterialDialogPage : PopupPage
    {
        protected readonly StackLayout Card = new StackLayout { Padding = new Thickness(24, 20), Spacing = 16, BackgroundColor = Color.White };

        protected MaterialDialogPage()
        {
            Content = new Frame { Content = Card, Padding = 0, CornerRadius = 4, HasShadow = true, Margin = new Thickness(40, 0), VerticalOptions = LayoutOptions.Center };
            BackgroundClicked += (s, e) => { if (CloseWhenBackgroundIsClicked) Cancel(); };
        }

        /// <summary>What a back press or a tap outside gives.</summary>
        protected abstract void Cancel();

        internal virtual void OnShown() { }

        protected override bool OnBackButtonPressed()
        {
            Cancel();
            return true;
        }

        protected static Label TitleLabel(string title) => new Label
        {
            Text = title,
            FontSize = 20,
            FontAttributes = FontAttributes.Bold,
            TextColor = Material.GetResource<Color>("Material.Color.OnSurface"),
            IsVisible = !string.IsNullOrEmpty(title),
        };

        protected static Label MessageLabel(string message) => new Label
        {
            Text = message,
            FontSize = 16,
            TextColor = Material.GetResource<Color>("Material.Color.OnSurface"),
            IsVisible = !string.IsNullOrEmpty(message),
        };

        protected static Button TextButton(string text, Action clicked)
        {
            var button = new Button { Text = text, BackgroundColor = Color.Transparent, TextColor = Material.GetResource<Color>("Material.Color.Primary") };
            button.Clicked += (s, e) => clicked();
            return button;
        }
    }

    /// <summary>Alert (one button) and confirm (two buttons).</summary>
    public class MaterialAlertDialog : MaterialDialogPage
    {
        private readonly TaskCompletionSource<bool?> _result = new TaskCompletionSource<bool?>();
        private readonly bool _isConfirm;

        internal MaterialAlertDialog(string title, string message, string confirmingText, string dismissiveText)
        {
            _isConfirm = dismissiveText != null;
            Card.Children.Add(TitleLabel(title));
            Card.Children.Add(MessageLabel(message));
            var buttons = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.End };
            if (_isConfirm) buttons.Children.Add(TextButton(dismissiveText, Dismiss));
            buttons.Children.Add(TextButton(confirmingText, Confirm));
            Card.Children.Add(buttons);
        }

        internal Task<bool?> Result => _result.Task;

        /// <summary>The confirming (or acknowledging) button.</summary>
        public void Confirm() => Answer(true);

        /// <summary>The dismissive button.</summary>
        public void Dismiss() => Answer(false);

        protected override void Cancel() => Answer(_isConfirm ? (bool?)null : true);

        private async void Answer(bool? value)
        {
            if (_result.Task.IsCompleted) return;
            await MaterialDialog.CloseAsync(this);
            _result.TrySetResult(value);
        }
    }

    public class MaterialInputDialog : MaterialDialogPage
    {
        private readonly TaskCompletionSource<string> _result = new TaskCompletionSource<string>();
        private readonly Entry _entry;

        internal MaterialInputDialog(string title, string message, string inputText, string inputPlaceholder, string confirmingText, string dismissiveText)
        {
            _entry = new Entry { Text = inputText, Placeholder = inputPlaceholder };
            _entry.Completed += (s, e) => Confirm();
            Card.Children.Add(TitleLabel(title));
            Card.Children.Add(MessageLabel(message));
            Card.Children.Add(_entry);
            var buttons = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.End };
            buttons.Children.Add(TextButton(dismissiveText, Dismiss));
            buttons.Children.Add(TextButton(confirmingText, Confirm));
            Card.Children.Add(buttons);
        }

        internal Task<string> Result => _result.Task;

        /// <summary>The text in the input field, as typed.</summary>
        public string InputText
        {
            get => _entry.Text;
            set => _entry.Text = value;
        }

        public void Confirm() => Answer(_entry.Text ?? string.Empty);

        public void Dismiss() => Answer(null);

        protected override void Cancel() => Answer(null);

        private async void Answer(string value)
        {
            if (_result.Task.IsCompleted) return;
            await MaterialDialog.CloseAsync(this);
            _result.TrySetResult(value);
        }
    }

    public class MaterialSimpleDialog : MaterialDialogPage
    {
        private readonly TaskCompletionSource<int> _result = new TaskCompletionSource<int>();

        internal MaterialSimpleDialog(string title, IList<string> actions)
        {
            Card.Children.Add(TitleLabel(title));
            for (var i = 0; i < actions.Count; i++)
            {
                var index = i;
                var item = new Label { Text = actions[i], FontSize = 16, Padding = new Thickness(0, 12) };
                item.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Select(index)) });
                Card.Children.Add(item);
            }
            Actions = actions.ToList();
        }

        internal Task<int> Result => _result.Task;

        public IReadOnlyList<string> Actions { get; }

        /// <summary>Taps the action at that index.</summary>
        public void Select(int index)
        {
            if (index < 0 || index >= Actions.Count) throw new ArgumentOutOfRangeException(nameof(index));
            Answer(index);
        }

        protected override void Cancel() => Answer(-1);

        private async void Answer(int value)
        {
            if (_result.Task.IsCompleted) return;
            await MaterialDialog.CloseAsync(this);
            _result.TrySetResult(value);
        }
    }

    /// <summary>Stays until DismissAsync; back and taps outside do not close it.</summary>
    public class MaterialLoadingDialog : MaterialDialogPage, IMaterialModalPage
    {
        private readonly Label _message;

        internal MaterialLoadingDialog(string message, string lottieAnimation)
        {
            CloseWhenBackgroundIsClicked = false;
            View indicator = string.IsNullOrEmpty(lottieAnimation)
                ? new ActivityIndicator { IsRunning = true, Color = Material.GetResource<Color>("Material.Color.Primary") }
                : (View)new Lottie.Forms.AnimationView { Animation = lottieAnimation, AutoPlay = true, HeightRequest = 48, WidthRequest = 48 };
            _message = MessageLabel(message);
            Card.Orientation = StackOrientation.Horizontal;
            Card.Children.Add(indicator);
            Card.Children.Add(_message);
        }

        public string MessageText
        {
            get => _message.Text;
            set
            {
                _message.Text = value;
                _message.IsVisible = !string.IsNullOrEmpty(value);
            }
        }

        public Task DismissAsync() => MaterialDialog.CloseAsync(this);

        protected override void Cancel() { }
    }

    /// <summary>A message at the bottom for a while, with an optional action button.</summary>
    public class MaterialSnackbar : MaterialDialogPage
    {
        private readonly TaskCompletionSource<bool> _result = new TaskCompletionSource<bool>();
        private readonly int _duration;

        internal MaterialSnackbar(string message, string actionButtonText, int msDuration, MaterialSnackbarConfiguration configuration)
        {
            _duration = msDuration;
            CloseWhenBackgroundIsClicked = false;
            InputTransparent = actionButtonText == null;
            BackgroundColor = Color.Transparent;
            var bar = (Frame)Content;
            bar.VerticalOptions = LayoutOptions.End;
            bar.Margin = new Thickness(8);
            Card.BackgroundColor = Color.FromHex("#323232");
            Card.Orientation = StackOrientation.Horizontal;
            Card.Padding = new Thickness(16, 6);
            Card.Children.Add(new Label { Text = message, TextColor = Color.White, FontSize = 14, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.FillAndExpand });
            if (actionButtonText != null)
            {
                var action = TextButton(actionButtonText, TapAction);
                // Of the configuration only TintColor is read; XF.Material's snackbar
                // configuration also sets the bar's background and message colours, which are
                // fixed here.
                action.TextColor = configuration?.TintColor ?? Material.GetResource<Color>("Material.Color.Secondary");
                Card.Children.Add(action);
            }
        }

        internal Task<bool> Result => _result.Task;

        /// <summary>The action button.</summary>
        public void TapAction() => Answer(true);

        internal override void OnShown() => Task.Delay(Math.Max(0, _duration)).ContinueWith(_ => Answer(false));

        protected override void Cancel() => Answer(false);

        private async void Answer(bool value)
        {
            if (_result.Task.IsCompleted) return;
            await MaterialDialog.CloseAsync(this);
            _result.TrySetResult(value);
        }
    }
}

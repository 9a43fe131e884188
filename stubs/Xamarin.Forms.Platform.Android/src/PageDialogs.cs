// Stand-in for the alert dialogs that Xamarin.Forms' Android platform builds for Page.DisplayAlert
// and Page.DisplayActionSheet: the activity takes the page's signal and shows the dialog, printed
// on the standard output as "[alert] title: message [button] [button]"; it is listed in Pending until
// one of its buttons is tapped (Tap), which answers the page's task as that tap does on Android.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public sealed class PageDialog
    {
        private static readonly List<PageDialog> _pending = new List<PageDialog>();
        private readonly Action<string> _answer;

        private PageDialog(string title, string message, IEnumerable<string> buttons, Action<string> answer)
        {
            Title = title;
            Message = message;
            Buttons = buttons.Where(b => b != null).ToList();
            _answer = answer;
        }

        /// <summary>The dialogs shown and not yet answered, oldest first.</summary>
        public static IReadOnlyList<PageDialog> Pending
        {
            get { lock (_pending) return _pending.ToList(); }
        }

        /// <summary>Raised when a dialog has been shown.</summary>
        public static event EventHandler<PageDialog> Opened;

        public string Title { get; }

        public string Message { get; }

        public IReadOnlyList<string> Buttons { get; }

        /// <summary>Taps the button with that text: the dialog closes and the page gets its answer.</summary>
        public void Tap(string button)
        {
            if (!Buttons.Contains(button)) throw new ArgumentException($"The dialog has no button '{button}'.", nameof(button));
            lock (_pending)
            {
                if (!_pending.Remove(this)) return;
            }
            _answer(button);
        }

        /// <summary>An alert: accept answers true, cancel false.</summary>
        internal static void Show(AlertArguments alert)
            => Show(new PageDialog(alert.Title, alert.Message, new[] { alert.Cancel, alert.Accept }, b => alert.SetResult(b == alert.Accept)));

        /// <summary>An action sheet: the destructive button, the others, then cancel; the answer is the text tapped.</summary>
        internal static void Show(ActionSheetArguments sheet)
            => Show(new PageDialog(sheet.Title, null, new[] { sheet.Destruction }.Concat(sheet.Buttons ?? Enumerable.Empty<string>()).Append(sheet.Cancel), sheet.SetResult));

        private static void Show(PageDialog dialog)
        {
            lock (_pending) _pending.Add(dialog);
            Console.WriteLine($"[alert] {dialog.Title}: {dialog.Message} " + string.Join(" ", dialog.Buttons.Select(b => $"[{b}]")));
            Opened?.Invoke(null, dialog);
        }
    }
}

// What the tests do as the user: start the app on a page, read and close the snackbars, answer
// the dialogs, wait for the page shown.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolsaTor.Core.Device;
using Xamarin.Forms;
using XF.Material.Forms.UI.Dialogs;
using Xunit;

namespace DeviceModule.Tests
{
    /// <summary>
    /// All screen tests share the single Phone fixture of the Phone collection.
    /// </summary>
    [Collection("Phone")]
    public abstract class ScreenTest : IDisposable
    {
        /// <summary>
        /// A wait gives up after 30 seconds with a TimeoutException that names what it waited for.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);
        /// <summary>
        /// Texts of the snackbars seen so far. The dialog event writes them and the waits read
        /// them, hence the lock on both sides.
        /// </summary>
        private readonly List<string> _snackbars = new List<string>();

        protected ScreenTest(Phone phone)
        {
            Phone = phone;
            // Empties DeviceManager, so each test starts with only the devices it stores itself.
            foreach (var device in DeviceManager.Instance.GetAll()) DeviceManager.Instance.Remove(device);
            // The event is static, so Dispose must unsubscribe, or a finished test's handler would
            // keep closing and recording snackbars.
            MaterialDialog.Opened += OnDialogOpened;
        }

        protected Phone Phone { get; }

        /// <summary>The page the user sees.</summary>
        protected static Page CurrentPage
        {
            get
            {
                var main = Application.Current.MainPage;
                // Inside a NavigationPage the page shown is its current page; otherwise it is the
                // main page itself.
                return (main as NavigationPage)?.CurrentPage ?? main;
            }
        }

        /// <summary>Starts the app and opens the pages of <paramref name="uri"/>.</summary>
        protected async Task<TPage> StartAsync<TPage>(string uri) where TPage : Page
        {
            // Each start builds a new TestApp on the phone's settings and navigates the given
            // path. A failed navigation fails the test with its exception text.
            var app = new TestApp(Phone.Settings);
            var result = await app.AppNavigation.NavigateAsync(uri);
            Assert.True(result.Success, result.Exception?.ToString());
            return Assert.IsType<TPage>(CurrentPage);
        }

        protected static T ViewModel<T>(Page page) => Assert.IsType<T>(page.BindingContext);

        protected static async Task<TPage> WaitForPageAsync<TPage>() where TPage : Page
        {
            await WaitUntilAsync(() => CurrentPage is TPage, "the page " + typeof(TPage).Name);
            return (TPage)CurrentPage;
        }

        protected async Task WaitForSnackbarAsync(string message)
        {
            await WaitUntilAsync(() => { lock (_snackbars) return _snackbars.Contains(message); }, "the snackbar " + message);
        }

        /// <summary>The open dialog that shows <paramref name="text"/>.</summary>
        protected static async Task<TDialog> WaitForDialogAsync<TDialog>(string text) where TDialog : MaterialDialogPage
        {
            // Picks the newest pending dialog of the type in which any label anywhere in its tree
            // contains the text.
            TDialog Find() => MaterialDialog.Pending.OfType<TDialog>().LastOrDefault(d => Texts(d).Any(t => t.Contains(text)));
            await WaitUntilAsync(() => Find() != null, "a dialog showing " + text);
            return Find();
        }

        protected static async Task WaitUntilAsync(Func<bool> condition, string what)
        {
            // Polls every 20 ms and checks the deadline only after a failed check, so a condition
            // that already holds returns at once.
            var until = DateTime.Now + Timeout;
            while (!condition())
            {
                if (DateTime.Now > until) throw new TimeoutException("waited in vain for " + what);
                await Task.Delay(20);
            }
        }

        private static IEnumerable<string> Texts(Element element)
            => Descendants(element).OfType<Label>().Select(l => l.Text ?? "");

        /// <summary>
        /// Walks the logical tree depth-first, listing each child before its own descendants.
        /// </summary>
        private static IEnumerable<Element> Descendants(Element element)
            => ((IElementController)element).LogicalChildren.SelectMany(child => new[] { child }.Concat(Descendants(child)));

        /// <summary>Snackbars are read and closed at once, so the code that shows them goes on.</summary>
        private void OnDialogOpened(object sender, MaterialDialogPage dialog)
        {
            // Only snackbars are handled here; other dialogs are left for the tests to answer
            // through WaitForDialogAsync.
            if (dialog is MaterialSnackbar snackbar)
            {
                // Records the text of the snackbar's first label, which is the text
                // WaitForSnackbarAsync compares.
                lock (_snackbars) _snackbars.Add(Texts(snackbar).First());
                snackbar.TapAction();
            }
        }

        public void Dispose()
        {
            MaterialDialog.Opened -= OnDialogOpened;
        }
    }
}

// What the tests do as the user: start the app on a page, read and close the snackbars, answer
// the dialogs, wait for the page shown.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelreLix.Core.Configuration;
using SolsaTor.Core.Business;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using Xamarin.Forms;
using XF.Material.Forms.UI.Dialogs;
using Xunit;

namespace UserModule.Tests
{
    [Collection("Backend")]
    public abstract class ScreenTest : IDisposable
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        private readonly List<string> _snackbars = new List<string>();

        protected ScreenTest(BackendFixture backend)
        {
            Backend = backend;
            Forms.Init(new Android.App.Activity(), null);
            MaterialDialog.Opened += OnDialogOpened;
        }

        protected BackendFixture Backend { get; }

        protected TestApp App { get; private set; }

        /// <summary>The page the user sees.</summary>
        protected static Page CurrentPage
        {
            get
            {
                var main = Application.Current.MainPage;
                var modals = main.Navigation.ModalStack;
                var top = modals.Count > 0 ? modals[modals.Count - 1] : main;
                return (top as NavigationPage)?.CurrentPage ?? top;
            }
        }

        /// <summary>Starts the app and opens the pages of <paramref name="uri"/>, as App.OnInitialized does.</summary>
        protected async Task<TPage> StartAsync<TPage>(string uri, IConfigurationManager configuration = null) where TPage : Page
        {
            App = new TestApp(configuration ?? Backend.Configuration);
            var result = await App.AppNavigation.NavigateAsync(uri);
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

        protected static async Task<TDialog> WaitForDialogAsync<TDialog>() where TDialog : MaterialDialogPage
        {
            await WaitUntilAsync(() => MaterialDialog.Pending.OfType<TDialog>().Any(), "a " + typeof(TDialog).Name);
            return MaterialDialog.Pending.OfType<TDialog>().Last();
        }

        protected static async Task WaitUntilAsync(Func<bool> condition, string what)
        {
            var until = DateTime.Now + Timeout;
            while (!condition())
            {
                if (DateTime.Now > until) throw new TimeoutException("waited in vain for " + what);
                await Task.Delay(20);
            }
        }

        /// <summary>The channel the app works in, as the channel page or the server setting leaves it.</summary>
        protected static async Task UseChannelAsync(string channelCode, string devCode = "")
        {
            var response = await BusinessController.Instance.CheckAndGetChannelInfoAsync(channelCode, devCode);
            Assert.Equal(ErrorCode.Success, response.Code);
        }

        /// <summary>A user signed in by SMS code in the demo channel.</summary>
        protected async Task SignInAsync(string phone)
        {
            await UseChannelAsync("demo");
            Assert.Equal(ErrorCode.Success, (await UserController.Instance.SendVCodeAsync(phone)).Code);
            var login = await UserController.Instance.VCodeLoginAsync(phone, Backend.SmsCode(phone), "demo");
            Assert.Equal(ErrorCode.Success, login.Code);
        }

        /// <summary>Taps the OK button of a picker's dialog.</summary>
        protected static void TapOk(View picker)
        {
            var ok = Descendants(picker).OfType<Button>().Single(b => b.Text == "OK");
            ((IButtonController)ok).SendClicked();
        }

        protected static IEnumerable<Element> Descendants(Element element)
            => ((IElementController)element).LogicalChildren.SelectMany(child => new[] { child }.Concat(Descendants(child)));

        /// <summary>Snackbars are read and closed at once, so the code that shows them goes on.</summary>
        private void OnDialogOpened(object sender, MaterialDialogPage dialog)
        {
            if (dialog is MaterialSnackbar snackbar)
            {
                lock (_snackbars) _snackbars.Add(Descendants(snackbar).OfType<Label>().First().Text);
                snackbar.TapAction();
            }
        }

        public void Dispose()
        {
            MaterialDialog.Opened -= OnDialogOpened;
        }
    }
}

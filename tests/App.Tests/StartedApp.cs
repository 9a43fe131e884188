// The app on a fresh install, started in this process as the launcher starts it (MainApplication,
// then MainActivity, which loads App) against the backend replacement with the seed the start
// command uses. App.OnInitialized stops at the audio plug-in's key check, which refuses the shipped
// placeholder key; the check stays in force, and what follows begins behind it: the rest of
// AudioManagerBase.Init, App's first navigation, then its remaining lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Hosting;
using evvevo.Droid;
using Prism.Ioc;
using Prism.Navigation;
using Rg.Plugins.Popup.Services;
using SolsaTor.Core.HCService;
using SolsaTor.Core.Web;
using Tests.Shared;
using Xamarin.Forms;
using XF.Material.Forms.UI.Dialogs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    public sealed class StartedApp : IDisposable
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);
        public const string NotificationPrompt = "打开通知权限可以优化使用体验哦";
        private readonly List<MaterialSnackbar> _snackbars = new List<MaterialSnackbar>();
        private bool _declinePrompt;

        public BackendProcess Backend { get; } = new BackendProcess(null);

        /// <summary>The phone's data folder, kept from one start of the test to the next.</summary>
        public string DataDirectory { get; }

        public evvevo.App App { get; private set; }

        /// <summary>App.OnInitialized's lines after its first navigation (services, notification prompt, update check).</summary>
        public Task Rest { get; private set; }

        public StartedApp(string dataDirectory)
        {
            DataDirectory = dataDirectory;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataDirectory);
            AndroidHost.DataDirectory = Path.Combine(DataDirectory, "android");
            MaterialDialog.Opened += OnDialogOpened;
        }

        /// <summary>
        /// Starts the app (installed on the first start), up to the first page behind the key check;
        /// unless asked to keep it, the notification prompt is turned down and the rest of the start
        /// is waited for.
        /// </summary>
        public async Task<Page> StartAsync(bool keepNotificationPrompt = false)
        {
            _declinePrompt = !keepNotificationPrompt;
            foreach (var activity in AndroidHost.Activities) activity.Finish();
            var application = AndroidHost.CreateApplication(typeof(MainApplication));
            application.OnCreate();
            // The server setting, merged into the settings file as the start command does.
            var settingsFile = Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, "Settings.json");
            var settings = File.Exists(settingsFile) ? JsonNode.Parse(File.ReadAllText(settingsFile)) : new JsonObject();
            settings["OriginalURIHttps"] = Backend.Address;
            File.WriteAllText(settingsFile, settings.ToJsonString());

            var context = new RefusalContext();
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                AndroidHost.LaunchActivity(new Intent(application, typeof(MainActivity)));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            // What the key check threw, as the main loop would get it.
            Assert.Equal("appId or secret is invalid.", Assert.IsType<ArgumentException>(context.Refusals.FirstOrDefault()).Message);
            App = Assert.IsType<evvevo.App>(Xamarin.Forms.Application.Current);

            RestOfAudioInit.Run();
            var result = await App.Container.Resolve<INavigationService>().NavigateAsync($"NavigationPage/{SolsaTor.Module.User.UserModule.GetFirstPage()}");
            Assert.True(result.Success, result.Exception?.ToString());
            Rest = RunRestAsync();
            if (_declinePrompt) await Rest;
            return CurrentPage;
        }

        private async Task RunRestAsync()
        {
            HCServiceController.Init(RestAPIHelper.URI_PROJECT);
            await Invoke("CheckNotifyPermissionAsync");
            await Invoke("CheckUpdateAsync");
        }

        /// <summary>
        /// A fresh install's first run up to the SMS login: the privacy page agreed, the seed's
        /// channel code "demo" set, the phone's code asked for and entered.
        /// </summary>
        public async Task<Page> SignInBySmsAsync(string phone)
        {
            ViewModel<SolsaTor.Module.Users.ViewModels.PrivacyPageViewModel>(await StartAsync()).AgreeCommand.Execute(null);
            var channel = ViewModel<SolsaTor.Module.Users.ViewModels.ChannelInfoPageViewModel>(await WaitForPageAsync<SolsaTor.Module.Users.Views.ChannelInfoPage>());
            channel.ChannelCode = "demo";
            channel.ConfirmCommand.Execute(null);
            var login = ViewModel<SolsaTor.Module.User.ViewModels.LoginPageViewModel>(await WaitForPageAsync<SolsaTor.Module.User.Views.LoginPage>());
            login.MobilePhone = phone;
            login.RequestVCodeCommand.Execute(null);
            (await WaitForDialogAsync<MaterialAlertDialog>()).Confirm();
            await WaitForSnackbarAsync("短信验证码已发送");
            login.VCode = SmsCode(phone);
            login.LoginCommand.Execute(null);
            await WaitForSnackbarAsync("登录成功");
            return CurrentPage;
        }

        /// <summary>The last code the backend sent to the phone.</summary>
        public string SmsCode(string phone)
            => Backend.Output().Select(line => Regex.Match(line, $@"^\[SMS\] {phone} (\d+)$")).Last(m => m.Success).Groups[1].Value;

        private Task Invoke(string method) => (Task)typeof(evvevo.App).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(App, null);

        /// <summary>The page the user sees: the top popup that is not a dialog, else the top page.</summary>
        public static Page CurrentPage
        {
            get
            {
                var popup = PopupNavigation.Instance.PopupStack.LastOrDefault(p => !(p is MaterialDialogPage));
                if (popup != null) return popup;
                var main = Xamarin.Forms.Application.Current.MainPage;
                var modals = main.Navigation.ModalStack;
                var top = modals.Count > 0 ? modals[modals.Count - 1] : main;
                return (top as NavigationPage)?.CurrentPage ?? top;
            }
        }

        public static T ViewModel<T>(Page page) => Assert.IsType<T>(page.BindingContext);

        public static async Task<TPage> WaitForPageAsync<TPage>() where TPage : Page
        {
            await WaitUntilAsync(() => CurrentPage is TPage, "the page " + typeof(TPage).Name);
            return (TPage)CurrentPage;
        }

        /// <summary>The next snackbar with that text not waited for yet.</summary>
        public async Task<MaterialSnackbar> WaitForSnackbarAsync(string message)
        {
            MaterialSnackbar shown = null;
            await WaitUntilAsync(() => { lock (_snackbars) return (shown = _snackbars.FirstOrDefault(s => Text(s) == message)) != null; }, "the snackbar " + message);
            lock (_snackbars) _snackbars.Remove(shown);
            return shown;
        }

        /// <summary>Whether a snackbar with that text has been shown.</summary>
        public bool Shown(string message)
        {
            lock (_snackbars) return _snackbars.Any(s => Text(s) == message);
        }

        private static string Text(MaterialSnackbar snackbar) => Descendants(snackbar).OfType<Label>().First().Text;

        public static async Task<TDialog> WaitForDialogAsync<TDialog>() where TDialog : MaterialDialogPage
        {
            await WaitUntilAsync(() => MaterialDialog.Pending.OfType<TDialog>().Any(), "a " + typeof(TDialog).Name);
            return MaterialDialog.Pending.OfType<TDialog>().Last();
        }

        public static async Task WaitUntilAsync(Func<bool> condition, string what)
        {
            var until = DateTime.Now + Timeout;
            while (!condition())
            {
                if (DateTime.Now > until) throw new TimeoutException("waited in vain for " + what);
                await Task.Delay(20);
            }
        }

        public static IEnumerable<Element> Descendants(Element element)
            => ((IElementController)element).LogicalChildren.SelectMany(child => new[] { child }.Concat(Descendants(child)));

        /// <summary>Snackbars are kept to be read; those without an action close at once, so the code that shows them goes on.</summary>
        private void OnDialogOpened(object sender, MaterialDialogPage dialog)
        {
            if (dialog is MaterialSnackbar snackbar)
            {
                lock (_snackbars) _snackbars.Add(snackbar);
                if (!Descendants(snackbar).OfType<Button>().Any()) snackbar.TapAction();
                else if (_declinePrompt && Text(snackbar) == NotificationPrompt) snackbar.SendBackButtonPressed();
            }
        }

        public void Dispose()
        {
            MaterialDialog.Opened -= OnDialogOpened;
            foreach (var activity in AndroidHost.Activities) activity.Finish();
            foreach (var dialog in MaterialDialog.Pending) (dialog as MaterialSnackbar)?.TapAction();
            Backend.Dispose();
        }

        /// <summary>Takes what App.OnInitialized (async void) throws, as the main loop would get it.</summary>
        private sealed class RefusalContext : SynchronizationContext
        {
            public List<Exception> Refusals { get; } = new List<Exception>();

            public override void Post(SendOrPostCallback d, object state)
            {
                try { d(state); }
                catch (Exception ex) { Refusals.Add(ex); }
            }
        }

        /// <summary>The lines of AudioManagerBase.Init after the key check, with App's arguments.</summary>
        private sealed class RestOfAudioInit : BRARENEX.Plugin.Audio.Droid.AudioManager
        {
            public static void Run()
            {
                ResetDownload(true);
                _sourceType = 2;
            }
        }
    }
}

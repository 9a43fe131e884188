using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DeviceStandIn;
using Monitoring.Tests;
using Prism.Navigation;
using SelreLix.MindBody.Core;
using SelreLix.Xamarin.Controls;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SolsaTor.EvveVo.Controller;
using SolsaTor.Core.Device;
using SolsaTor.Module.Sleep.Configuration;
using SolsaTor.Module.Sleep.Controls;
using SolsaTor.Module.Sleep.ViewModels;
using SolsaTor.Module.Sleep.Views;
using Xamarin.Forms;
using XF.Material.Forms.UI.Dialogs;
using Xunit;
using static BRARENEX.Sleep.Feedback.Upgrade.FeedbackParameter;
using UserInfo = BRARENEX.Sleep.Feedback.Upgrade.FeedbackParameter.UserInfo;

namespace SleepModule.Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one after another, which keeps apart tests that share
    /// static state such as Application.Current, MaterialDialog and the configuration managers.
    /// </summary>
    [Collection("Phone")]
    public class SleepTests : IDisposable
    {
        /// <summary>
        /// Locked both where OnDialogOpened records a snackbar and where WaitForSnackbarAsync
        /// polls.
        /// </summary>
        private readonly List<string> _snackbars = new List<string>();
        /// <summary>
        /// Passed into TestApp and into the feedback assessment, so tests can see which files play.
        /// </summary>
        private readonly PhoneAudioManager _audio = new PhoneAudioManager();
        /// <summary>
        /// Set by StartAsync; any test using _app must call StartAsync first.
        /// </summary>
        private TestApp _app;

        public SleepTests(Phone phone)
        {
            // xUnit creates one instance per test, so Forms is initialized with a fresh Activity
            // for each test.
            Forms.Init(new Android.App.Activity(), null);
            MaterialDialog.Opened += OnDialogOpened;
        }

        [Fact]
        public async Task SleepSession_StartedFromTheHomeTab_WithSleepAid_PlaysItsPlanAndShowsTheMattressReadings_AndStopsWhenTheUserConfirms()
        {
            // Loop replays the sample so readings keep coming for the whole session, and Interval
            // sets the streaming pace.
            var mattress = new MattressDevice(Phone.Sample("mattress.csv")) { Loop = true, Interval = TimeSpan.FromMilliseconds(200) };
            mattress.Register();
            mattress.StartStreaming();
            Phone.Bind(DeviceType.HCMattress, "MATTRESS0042", mattress);
            try
            {
                var home = await StartAsync();
                // Sets a wake-up time eight hours ahead, in minutes since midnight, so the start
                // is not stopped by the missing-time check covered by the next test. For example,
                // at 23:00 this gives 07:00, stored as 420.
                SleepConfigurationManager.Instance.AwakeTime = (int)DateTime.Now.AddHours(8).TimeOfDay.TotalMinutes;
                // The command is executed on the view model directly, with the view found among
                // the home page's descendants.
                ViewModel<PrepareSleepViewModel>(Descendants(home).OfType<PrepareSleepView>().Single()).StartSleepCommand.Execute(null);

                var page = await WaitForPageAsync<SleepPage>();
                var session = ViewModel<SleepPageViewModel>(page);
                Assert.Equal("智能助眠", session.Title);
                await WaitUntilAsync(() => session.IsStarted, "the session to start");
                // The plan's files, downloaded from the backend under the secret mode's names, play.
                await WaitUntilAsync(() => _audio.Playing().Count > 0, "the sleep aid to play");
                Assert.All(_audio.Playing(), p => Assert.Equal(Phone.AudioDirectory, Path.GetDirectoryName(p.FilePath)));
                Assert.All(_audio.Playing(), p => Assert.EndsWith("_sec", p.FilePath));
                foreach (var title in new[] { "心率", "呼吸" })
                {
                    var reading = Descendants(page).OfType<SleepParameterControl>().Single(c => c.Title == title);
                    // Each reading is polled until it shows a positive whole number, which shows
                    // mattress data reached the page.
                    await WaitUntilAsync(() => reading.Value is string text && int.TryParse(text, out var value) && value > 0, title);
                }
                // The night goes on past the assessment's first brain-wave track (drawn about 40 s in).
                await WaitUntilAsync(() => session.Controller.ProcessController.CalcPosition >= TimeSpan.FromSeconds(50), "the night to go on", 70);

                // Stopping asks for confirmation, which is given on the alert dialog as a user
                // would.
                session.StartStopCommand.Execute();
                (await WaitForDialogAsync<MaterialAlertDialog>()).Confirm();
                // Controller becomes null once the session has been torn down.
                await WaitUntilAsync(() => session.Controller == null && !session.IsStarted, "the session to stop");
            }
            finally
            {
                mattress.StopStreaming();
                mattress.Unregister();
            }
            // A night under ten minutes gets no report and no wake-up page.
            await WaitForSnackbarAsync("使用时长不足10分钟，无法生成报告。");
            // The app stays on SleepPage and does not move on to a wake-up page.
            Assert.IsType<SleepPage>(CurrentPage);
        }

        [Fact]
        public async Task StartingWithoutAWakeUpTime_LeadsToTheSettings_WhoseChangesAreKept()
        {
            // A mattress is bound but not streaming, since this test never reaches a session.
            Phone.Bind(DeviceType.HCMattress, "MATTRESS0043", new MattressDevice(Phone.Sample("mattress.csv")));
            var home = await StartAsync();
            // No wake-up time set yet.
            SleepConfigurationManager.Instance.AwakeTime = -1;
            var prepareView = Descendants(home).OfType<PrepareSleepView>().Single();

            ViewModel<PrepareSleepViewModel>(prepareView).StartSleepCommand.Execute(null);
            await WaitForSnackbarAsync("请先设置起床时间");
            var settings = await WaitForPageAsync<SleepSettingsPage>();
            // The settings are changed through the controls themselves; each change is expected to
            // be stored at once, as the assertions below read it back.
            Descendants(settings).OfType<TimePicker>().Single().Time = new TimeSpan(6, 30, 0);
            // The alarm row is the StackLayout holding a Label with that text; its switch is
            // turned off.
            var alarm = Descendants(settings).OfType<StackLayout>().Single(row => row.Children.OfType<Label>().Any(l => l.Text == "起床闹钟"));
            alarm.Children.OfType<Switch>().Single().IsToggled = false;

            // 06:30 is 6 × 60 + 30 = 390 minutes since midnight, the unit AwakeTime uses, and the
            // prepare view shows it as "06 : 30".
            Assert.Equal(390, RestAPIHelper.ConfigurationManager.Get("AwakeTime", -1));
            Assert.False(RestAPIHelper.ConfigurationManager.Get("IsAlarmEnabled", true));
            Assert.Contains(Descendants(prepareView).OfType<Label>(), l => l.Text == "06 : 30");
        }

        [Fact]
        public async Task HistoryTab_PulledDown_ShowsTheSignedInUsersReports()
        {
            var home = await StartAsync();
            // Waits for a snackbar the home page shows at start before touching the history view;
            // OnDialogOpened has already recorded it and tapped its action.
            await WaitForSnackbarAsync("下拉可以同步数据哦");
            var history = Descendants(home).OfType<HistoryView>().Single();
            // FindByName reaches elements named in the view's XAML.
            var refresh = history.FindByName<RefreshView>("refreshView");
            var web = history.FindByName<HybridWebView>("hybridWebView");

            // Setting IsRefreshing starts the refresh as a pull-down would; the refresh has ended
            // once IsRefreshing is false again.
            refresh.IsRefreshing = true;
            await WaitUntilAsync(() => !refresh.IsRefreshing, "the refresh to end");

            Assert.True(web.IsVisible);
            // The web view's source is the report page for the signed-in user's UUID under the
            // HTTPS base URI.
            Assert.Equal($"{RestAPIHelper.URI_HTTPS}/vue-xm-examine/hc-report/index.html?uuid={UserController.Instance.UserUUID}&from=evveVo#/report/SclReport",
                Assert.IsType<UrlWebViewSource>(web.Source).Url);
        }

        [Fact]
        public async Task EndPage_AfterANightLongEnoughToAssess_StartsTheWakeUpWhenTapped_AndReleasesItOnLeaving()
        {
            await StartAsync();
            // What the sleep page hands on after a mattress night of seven hours: the session's
            // feedback assessment, stopped with the night's summary.
            var night = new FeedbackAssessmentController(SleepAssessmentDeviceType.HCMattress, _audio);
            // An empty string from Init is taken as success here.
            Assert.Equal(string.Empty, await night.Init(new UserInfo { Age = 35, Sex = 1, Weight = 70 }));
            var clock = new DefaultProcessController(1000, TimeSpan.FromHours(8), 10000);
            clock.Start();
            await night.StartAsync(clock);
            // The summary spans seven hours, long enough for the end page to offer the wake-up,
            // unlike the short night of the first test.
            await night.StopAsync(new SleepSummaryData { start_time = DateTime.Now.AddHours(-7), end_time = DateTime.Now, sleep_hour = 7, heart_avg = 60, breath_avg = 14 });
            clock.Stop();
            // StopTime no longer being -1 shows that the stop was recorded.
            Assert.NotEqual(-1, night.StopTime);

            // The end page takes the stopped assessment under "fas" and the alarm flag under
            // "useAlarm".
            var result = await _app.AppNavigation.NavigateAsync("EndSleepPage", new NavigationParameters { { "fas", night }, { "useAlarm", true } });
            Assert.True(result.Success, result.Exception?.ToString());
            var end = ViewModel<EndSleepPageViewModel>(await WaitForPageAsync<EndSleepPage>());
            end.StartCommand.Execute(null);
            await WaitUntilAsync(() => end.IsStarted && end.ProcessController != null, "the wake-up to start");
            Assert.Equal(TimeSpan.FromMinutes(10), end.ProcessController.Duration);
            await WaitUntilAsync(() => _audio.Playing().Any(p => p.FilePath.EndsWith("birds.mp3_sec")), "the wake-up sound");

            // Leaving for the root should release the wake-up: the page's process controller and
            // the assessment's FeedbackAssessment become null and every sound stops.
            end.GoBackToRootCommand.Execute(null);
            await WaitForPageAsync<MainPage>();
            Assert.Null(end.ProcessController);
            Assert.Null(night.FeedbackAssessment);
            await WaitUntilAsync(() => _audio.Playing().Count == 0, "the sound to stop");
        }

        private async Task<MainPage> StartAsync()
        {
            // A new TestApp per test; navigating to NavigationPage/MainPage makes CurrentPage
            // unwrap to MainPage.
            _app = new TestApp(_audio);
            var result = await _app.AppNavigation.NavigateAsync("NavigationPage/MainPage");
            Assert.True(result.Success, result.Exception?.ToString());
            return Assert.IsType<MainPage>(CurrentPage);
        }

        /// <summary>
        /// Takes the top modal page if there is one, else the main page, and unwraps a
        /// NavigationPage to its current page. With NavigationPage(MainPage) as main page and no
        /// modals, the result is MainPage.
        /// </summary>
        private static Page CurrentPage
        {
            get
            {
                var main = Application.Current.MainPage;
                var modals = main.Navigation.ModalStack;
                var top = modals.Count > 0 ? modals[modals.Count - 1] : main;
                return (top as NavigationPage)?.CurrentPage ?? top;
            }
        }

        /// <summary>
        /// Fails the test unless the binding context is a T, and otherwise returns it typed.
        /// </summary>
        private static T ViewModel<T>(BindableObject view) => Assert.IsType<T>(view.BindingContext);

        private static async Task<TPage> WaitForPageAsync<TPage>() where TPage : Page
        {
            // CurrentPage is read again for the return value after the wait has seen a page of the
            // right type.
            await WaitUntilAsync(() => CurrentPage is TPage, "the page " + typeof(TPage).Name);
            return (TPage)CurrentPage;
        }

        private async Task WaitForSnackbarAsync(string message)
        {
            await WaitUntilAsync(() => { lock (_snackbars) return _snackbars.Contains(message); }, "the snackbar " + message);
        }

        private static async Task<TDialog> WaitForDialogAsync<TDialog>() where TDialog : MaterialDialogPage
        {
            // Polls MaterialDialog.Pending and then returns the last matching dialog in it.
            await WaitUntilAsync(() => MaterialDialog.Pending.OfType<TDialog>().Any(), "a " + typeof(TDialog).Name);
            return MaterialDialog.Pending.OfType<TDialog>().Last();
        }

        /// <summary>
        /// Checks the condition every 20 ms and throws TimeoutException naming what was awaited
        /// once the deadline passes (20 s by default). Task.Delay lets the app's asynchronous work
        /// continue between checks.
        /// </summary>
        private static async Task WaitUntilAsync(Func<bool> condition, string what, int seconds = 20)
        {
            var until = DateTime.Now + TimeSpan.FromSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > until) throw new TimeoutException("waited in vain for " + what);
                await Task.Delay(20);
            }
        }

        /// <summary>
        /// Pre-order walk over logical children: each child comes before its own descendants, and
        /// the starting element itself is not included.
        /// </summary>
        private static IEnumerable<Element> Descendants(Element element)
            => ((IElementController)element).LogicalChildren.SelectMany(child => new[] { child }.Concat(Descendants(child)));

        /// <summary>Snackbars are read and their action tapped at once, as the user would.</summary>
        private void OnDialogOpened(object sender, MaterialDialogPage dialog)
        {
            // Dialogs other than snackbars stay pending for WaitForDialogAsync.
            if (dialog is MaterialSnackbar snackbar)
            {
                // The snackbar's first label is taken as its message.
                lock (_snackbars) _snackbars.Add(Descendants(snackbar).OfType<Label>().First().Text);
                snackbar.TapAction();
            }
        }

        public void Dispose()
        {
            // Detaches from the static event so this instance stops recording snackbars opened by
            // later tests.
            MaterialDialog.Opened -= OnDialogOpened;
        }
    }
}

/*
 * Runs the wake-up step after a sleep session. It needs a feedback assessment controller passed in
 * the "fas" navigation parameter. OnInitialized polls once a second until that controller's
 * stopwatch reaches StopTime, then calls RefreshAsync if the configuration enables an alarm or a
 * refresh. StartCommand can trigger the same refresh by hand, and it clears _autoXHTZ so the
 * polling loop stops and the automatic path is skipped. RefreshAsync starts a
 * DefaultProcessController whose completion disposes the controller's audio. OnNavigatedFrom stops
 * that process and disposes the feedback controller.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using SolsaTor.EvveVo.Controller;
using SolsaTor.Module.Sleep.Configuration;
using SolsaTor.UI.Dialogs;
using SolsaTor.UI.Views;
using Lottie.Forms;
using SelreLix.Core.Commands;
using SelreLix.Core.IO;
using SelreLix.Core.Navigation;
using SelreLix.MindBody;
using SelreLix.MindBody.Core;
using Xamarin.Essentials;
using Xamarin.Forms;
using SolsaTor.Core.Common.ViewModels;
using Device = Xamarin.Forms.Device;

namespace SolsaTor.Module.Sleep.ViewModels
{
    public class EndSleepPageViewModel : ViewModelBase
    {
        private FeedbackAssessmentController _feedbackAssessmentController;
        /// <summary>
        /// Refresh length used by StartCommand, and by the automatic path when the configuration
        /// enables refresh.
        /// </summary>
        private int _xhtzMinutes = 10;
        private bool _useAlarm = false;
        /// <summary>
        /// The polling loop checks this each second, so clearing it in StartCommand ends the wait
        /// and blocks a second automatic refresh.
        /// </summary>
        private bool _autoXHTZ = true;

        private bool isStarted;
        public bool IsStarted
        {
            get => isStarted;
            set => SetProperty(ref isStarted, value);
        }

        private DefaultProcessController processController;
        public DefaultProcessController ProcessController
        {
            get => processController;
            set => SetProperty(ref processController, value);
        }

        public ICommand StartCommand { get; }

        public ICommand GoBackToRootCommand { get; }
        public ICommand LaunchAppCommand { get; }

        public EndSleepPageViewModel(IAppNavigationService navigationService)
             : base(navigationService)
        {
            // Acts only while IsStarted is false. RefreshAsync sets IsStarted whenever
            // refreshMinutes is above zero, which holds here since _xhtzMinutes is 10, so later
            // taps do nothing.
            StartCommand = new LockDelegateCommand(async () =>
            {
                if (!IsStarted)
                {
                    _autoXHTZ = false;
                    await RefreshAsync(false, _xhtzMinutes);
                }
            });

            GoBackToRootCommand = new LockDelegateCommand(async () =>
            {
                await navigationService.GoBackToRootAsync();
            });

            LaunchAppCommand = new LockDelegateCommand(async () =>
            {
                await Browser.OpenAsync("https://www.app-portal.example/app/download.html");
            });
        }

        public override async void OnInitialized(AppNavigationParameters parameters)
        {
            base.OnInitialized(parameters);

            // Without a "fas" controller the page does nothing on its own.
            if (parameters != null && parameters.TryGetValue("fas", out _feedbackAssessmentController))
            {
                parameters.TryGetValue("useAlarm", out _useAlarm);

                if (_feedbackAssessmentController.StopTime > 0)
                {
                    // For example, a StopTime of 1800 ends the wait after about 30 one-second
                    // delays. The loop also ends early when OnNavigatedFrom sets the controller to
                    // null, and RefreshAsync then returns without acting.
                    while (_feedbackAssessmentController != null
                        && _feedbackAssessmentController.Stopwatch.Elapsed.TotalSeconds < _feedbackAssessmentController.StopTime
                        && _autoXHTZ)
                    {
                        await Task.Delay(1000);
                    }
                }

                // Skipped if StartCommand already ran a refresh during the wait.
                if (_autoXHTZ && !IsStarted)
                {
                    // Each flag must also be enabled in configuration. If the alarm and refresh
                    // are both disabled, AwakenAsync is never called.
                    _useAlarm = _useAlarm && SleepConfigurationManager.Instance.IsAlarmEnabled;
                    _autoXHTZ = _autoXHTZ && SleepConfigurationManager.Instance.IsRefreshEnabled;

                    if (_useAlarm || _autoXHTZ)
                    {
                        // Passes zero minutes when refresh is disabled, so RefreshAsync takes its
                        // one-minute branch and leaves IsStarted false.
                        await RefreshAsync(_useAlarm, SleepConfigurationManager.Instance.IsRefreshEnabled ? _xhtzMinutes : 0);
                    }
                }
            }
        }

        private async Task RefreshAsync(bool isAlarmEnabled, int refreshMinutes)
        {
            // Any running process is stopped and its handler detached before it is replaced. The
            // completion handler is attached before AwakenAsync is awaited, and the new process
            // starts only after that call returns.
            if (_feedbackAssessmentController != null)
            {
                if (ProcessController != null)
                {
                    ProcessController.Stop();
                    ProcessController.ProcessCompleted -= ProcessController_ProcessCompleted;
                }

                if (refreshMinutes > 0)
                {
                    IsStarted = true;
                    ProcessController = new DefaultProcessController(1000, TimeSpan.FromMinutes(refreshMinutes), 10000);
                }
                else
                {
                    ProcessController = new DefaultProcessController(1000, TimeSpan.FromMinutes(1), 10000);
                }

                ProcessController.ProcessCompleted += ProcessController_ProcessCompleted;

                await _feedbackAssessmentController.AwakenAsync(isAlarmEnabled, refreshMinutes);

                ProcessController.Start();
            }
        }

        private void ProcessController_ProcessCompleted(object sender, ProcessCompletedEventArgs e)
        {
            _feedbackAssessmentController.AudioController?.Dispose();
            // The handler detaches itself, so it runs at most once per process controller.
            ProcessController.ProcessCompleted -= ProcessController_ProcessCompleted;
        }

        public override void OnNavigatedFrom(AppNavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            // The process is stopped and unhooked before the reference is cleared.
            if (ProcessController != null)
            {
                ProcessController.Stop();
                ProcessController.ProcessCompleted -= ProcessController_ProcessCompleted;
                ProcessController = null;
            }

            // A controller may not have been received. If no "fas" parameter was passed,
            // _feedbackAssessmentController is null here.
            _feedbackAssessmentController?.Dispose();
            // Clearing the field also ends the polling loop in OnInitialized at its next check.
            _feedbackAssessmentController = null;
        }
    }

}

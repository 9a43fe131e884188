/*
 * Drives the sleep monitoring page. A start/stop command picks the first enabled mattress or
 * bracelet device, builds the matching real-time controller, starts it and shows a snackbar for
 * any error code. A ten-second timer recomputes the time left until the configured wake time while
 * no session runs, and that value is handed to the controller at start. When the controller raises
 * Stopped, the handler either navigates to the end page with the feedback assessment or disposes
 * it, steered by two flags that the stop path sets first. Page lifecycle hooks switch the
 * Bluetooth scan mode and pause or resume a running controller.
 */
using BRARENEX.Plugin.Audio.Interface;
using SolsaTor.Core.Common.Events;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Controllers;
using SolsaTor.Core.Device;
using SolsaTor.Core.User;
using SolsaTor.EvveVo.Controller;
using SolsaTor.EvveVo.Controller.Bracelet;
using SolsaTor.EvveVo.Controller.Mattress;
using SolsaTor.Module.Sleep.Configuration;
using SolsaTor.UI.Dialogs;
using Lottie.Forms;
using SelreLix.Core.Commands;
using SelreLix.Core.Events;
using SelreLix.Core.Navigation;
using SelreLix.Core.Services;
using Plugin.BLE;
using Syncfusion.SfPicker.XForms;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SolsaTor.Module.Sleep.ViewModels
{
    public class SleepPageViewModel : ViewModelBase
    {
        private IMusicService _musicService = null;
        private System.Timers.Timer _durationTimer = null;
        /// <summary>
        /// When true, Controller_Stopped navigates to the end page and hands over the assessment;
        /// when false, the assessment is disposed there instead. It is reset to true on each
        /// successful start.
        /// </summary>
        private bool useXHTZ = true;
        /// <summary>
        /// Passed to the end page as the useAlarm parameter. It is cleared whenever a stop goes
        /// through ConfirmAndStopController and restored if the user cancels.
        /// </summary>
        private bool useAlarm = true;

        #region Properties

        private bool isStarted = false;
        /// <summary>
        /// 是否正在测量
        /// </summary>
        public bool IsStarted
        {
            get { return isStarted; }
            set
            {
                // The timer is touched only when the value actually changes, so setting the same
                // value twice does not restart it. While a session runs the countdown is frozen;
                // on stop it is refreshed at once and the timer resumes.
                if (SetProperty(ref isStarted, value))
                {
                    if (value)
                        _durationTimer.Stop();
                    else 
                    {
                        UpdateDuration();
                        _durationTimer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Time left until the next wake time, recomputed by UpdateDuration and copied into the
        /// controller when a session starts.
        /// </summary>
        private TimeSpan duration;

        public TimeSpan Duration
        {
            get { return duration; }
            set { SetProperty(ref duration, value); }
        }

        /// <summary>
        /// 监测控制器
        /// </summary>
        private ControllerBase controller;
        public ControllerBase Controller
        {
            get { return controller; }
            set { SetProperty(ref controller, value);}
        }

        #endregion

        #region Commands

        /// <summary>
        /// 开始测量命令
        /// </summary>
        public LockDelegateCommand StartStopCommand { get; }

        #endregion

        #region Constructors

        public SleepPageViewModel(
            IAppNavigationService navigationService,
            IBluetoothService bluetoothService,
            IKeepLiveService keepLiveService,
            IMusicService musicService,
            IAudioManager audioManager,
            IDialogService dialogService)
            :base(navigationService)
        {
            _musicService = musicService;
            // Fires every 10 seconds and is started immediately, so the countdown is live before
            // any session begins.
            _durationTimer = new System.Timers.Timer(10 * 1000);
            _durationTimer.Elapsed += _durationTimer_Elapsed;
            _durationTimer.Start();

            // The title depends on whether audio is enabled and is reused in the snackbar and
            // dialog texts below.
            Title = SleepConfigurationManager.Instance.IsAudioEnabled ? "智能助眠" : "健康监测";

            UpdateDuration();

            //开始/停止
            StartStopCommand = new LockDelegateCommand(async () =>
            {
                // The same command toggles: an existing controller means a session is set up, so
                // this press asks to stop it.
                if (Controller != null)
                {
                    await ConfirmAndStopController();
                }
                else
                {
                    #region Start Controller

                    // A negative wake time counts as not set. These checks run before the loading
                    // dialog is shown, so the early returns need no dismiss.
                    if (SleepConfigurationManager.Instance.AwakeTime < 0)
                    {
                        await Dialog.SnackbarAsync($"请设定有效的{Title}使用时间");
                        return;
                    }

                    UserInfo userInfo = UserController.Instance.CurrentUserInfo;
                    if (userInfo == null)
                    {
                        await Dialog.SnackbarAsync($"用户未登录，请先登录账号");
                        return;
                    }

                    var deviceInfos = DeviceManager.Instance.GetAll();
                    // Only the first enabled mattress or bracelet in the device list is used; any
                    // other enabled devices are ignored.
                    var deviceInfo = deviceInfos.FirstOrDefault(d => (d.DeviceType == DeviceType.Mattress || d.DeviceType == DeviceType.Braceletban) && d.IsEnabled);

                    if (deviceInfo == null)
                    {
                        await Dialog.SnackbarAsync($"请先绑定设备");
                        return;
                    }

                    // Refreshed right before construction so the controller gets the remaining
                    // time as of now, not as of the last timer tick.
                    UpdateDuration();

                    #region Init Controller

                    switch (deviceInfo.DeviceType)
                    {
                        case DeviceType.Braceletban:
                        {
                            var braceletController = new RealTimeBraceletEvveVoController(bluetoothService, keepLiveService, musicService, audioManager, dialogService);
                            braceletController.IsAudioEnabled = SleepConfigurationManager.Instance.IsAudioEnabled;
                            braceletController.Duration = duration;
                            Controller = braceletController;
                            break;
                        }
                        case DeviceType.Mattress:
                        {
                            var mattressController = new RealTimeMattressEvveVoController(bluetoothService, keepLiveService, musicService, audioManager, dialogService); 
                            mattressController.IsAudioEnabled = SleepConfigurationManager.Instance.IsAudioEnabled;
                            mattressController.Duration = duration;
                            Controller = mattressController;
                            break;
                        }
                    }

                    #endregion

                    if (Controller == null)
                    {
                        await Dialog.SnackbarAsync($"请启用受支持的设备");
                        return;
                    }

                    await Dialog.LoadingAsync($"正在为您开启{Title}");

                    // On failure the message is chosen per error code, and unknown codes show the
                    // enum name. Controller is then cleared, so the next press starts again
                    // instead of stopping.
                    ControllerErrorCode err = await Controller.StartAsync();
                    if (err != ControllerErrorCode.OK)
                    {
                        switch (err)
                        {
                            case ControllerErrorCode.DevicesNotChosen:
                                await Dialog.SnackbarAsync($"请先绑定设备并启用");
                                break;
                            case ControllerErrorCode.DeviceConnectionFailed:
                                await Dialog.SnackbarAsync($"连接设备失败，请确认设备状态正常");
                                break;
                            case ControllerErrorCode.NoPermission:
                                await Dialog.SnackbarAsync($"为了{Title}正常运行，请先授予e睡眠权限");
                                break;
                            case ControllerErrorCode.AudioDownloadFailed:
                                await Dialog.SnackbarAsync($"下载音频失败");
                                break;
                            case ControllerErrorCode.AudioPlayFailed:
                                await Dialog.SnackbarAsync($"播放音频失败");
                                break;
                            default:
                                await Dialog.SnackbarAsync($"{err}");
                                break;
                        }
                        Controller = null;
                    }
                    else
                    {
                        // Both flags are reset because an earlier stop may have cleared them.
                        // IsStarted freezes the countdown, and Stopped is subscribed only after a
                        // successful start.
                        useXHTZ = true;
                        useAlarm = true;
                        IsStarted = true;
                        Controller.Stopped += Controller_Stopped;
                    }

                    // Dismissed on both the error and the success path, since the loading dialog
                    // was shown for either.
                    await Dialog.DismissLoadingAsync();

                    #endregion
                }
            });
        }

        #endregion

        /// <summary>
        /// 更新剩余时长
        /// </summary>
        private void UpdateDuration()
        {
            // AwakeTime is minutes after midnight. Example: with AwakeTime 420 (07:00) at 23:00,
            // the wake time is not later than now, so a day is added and 31:00 - 23:00 gives 8
            // hours. A wake time equal to now yields 24 hours, not zero.
            var awakeTime = TimeSpan.FromMinutes(SleepConfigurationManager.Instance.AwakeTime);
            var currentTimeOfDay = DateTime.Now.TimeOfDay;

            if (awakeTime <= currentTimeOfDay)
            {
                awakeTime = awakeTime.Add(TimeSpan.FromDays(1));
            }

            Duration = awakeTime.Subtract(currentTimeOfDay);
        }

        private void _durationTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            UpdateDuration();
        }

        /// <summary>
        /// Runs whenever the controller raises Stopped. Setting IsStarted to false restarts the
        /// countdown, and the handler is detached before Controller is cleared at the end.
        /// </summary>
        private async void Controller_Stopped(object sender, EventArgs e)
        {
            IsStarted = false;
            Controller.Stopped -= Controller_Stopped;

            FeedbackAssessmentController fac = null;
            // The assessment is read from the concrete controller type. Any other type leaves fac
            // null, so nothing is navigated or disposed.
            switch (Controller)
            {
                case RealTimeBraceletEvveVoController braceletEvveVoController:
                    fac = braceletEvveVoController.FeedbackAssessmentController;
                    break;
                case RealTimeMattressEvveVoController mattressEvveVoController:
                    fac = mattressEvveVoController.FeedbackAssessmentController;
                    break;
            }

            if (fac != null)
            {
                // A StopTime of -1 suppresses both the end page and the alarm flag, so the
                // assessment is disposed instead.
                if (fac.StopTime == -1)
                {
                    useXHTZ = false;
                    useAlarm = false;
                }

                // Navigation is posted through the event bus as a main-thread event, whichever
                // thread raised Stopped. The end page receives the assessment and then owns it, so
                // it is not disposed here.
                if (useXHTZ)
                {
                    //闹钟跳转
                    EventBus.Instance.Publish(new MainThreadEvent(async () =>
                    {
                        await NavigationService.NavigateAsync("EndSleepPage", new AppNavigationParameters()
                        {
                            { "fas", fac },
                            { "useAlarm", useAlarm}
                        });
                    }), "");
                }
                else
                {
                    fac.Dispose();
                }
            }

            Controller = null;
        }

        /// <summary>
        /// Returning to the foreground switches scanning back to low latency and resumes a running
        /// session with the current time. Music resumes only when audio is enabled.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            //恢复扫描模式
            CrossBluetoothLE.Current.Adapter.ScanMode = Plugin.BLE.Abstractions.Contracts.ScanMode.LowLatency;

            //恢复全程监测
            if (Controller?.State == ControllerState.Start)
            {
                Controller.ProcessController.Resume(DateTime.Now);
                if (SleepConfigurationManager.Instance.IsAudioEnabled)
                    _musicService.Resume();
            }
        }

        /// <summary>
        /// Going to the background switches to low-power scanning and pauses the running session's
        /// process controller; music is not paused here.
        /// </summary>
        public override void OnSleep()
        {
            base.OnSleep();

            //切换扫描模式
            CrossBluetoothLE.Current.Adapter.ScanMode = Plugin.BLE.Abstractions.Contracts.ScanMode.LowPower;

            //暂停全程监测
            if (Controller?.State == ControllerState.Start)
            {
                Controller.ProcessController.Pause();
            }
        }

        /// <summary>
        /// 停止控制器
        /// </summary>
        private async Task<bool> ConfirmAndStopController(bool forceBack = false)
        {
            // Returns true when nothing is running or the stop is confirmed, and false only if the
            // user declines.
            bool result = true;
            // Only a controller in the Start state is stopped. useAlarm is cleared before
            // StopAsync so that Controller_Stopped sees the new value if it fires during the stop.
            if (Controller != null && Controller.State == ControllerState.Start)
            {
                //退出页面需要重新做出决定
                useAlarm = false;

                // A forced stop skips the dialog and also clears useXHTZ, so the assessment is
                // disposed rather than shown on the end page.
                if (forceBack)
                {
                    useXHTZ = false;
                }
                else
                {
                    // A null answer, such as a dismissed dialog, counts as cancel.
                    result = (await Dialog.ConfirmAsync($"是否要停止使用{Title}?", null, "确定", "取消")) ?? false;
                }

                if (result)
                {
                    await Controller.StopAsync();
                }
                else
                {
                    // On cancel the alarm flag is restored and the session keeps running.
                    useAlarm = true;
                }
            }

            return result;
        }

        #region Navigation

        public override void OnNavigatedTo(AppNavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Arriving by a new navigation starts a session automatically by running the command
            // on the main thread. Returning to the page does not.
            if (parameters.NavigationMode == AppNavigationMode.New)
            {
                EventBus.Instance.Publish(new MainThreadEvent(() =>
                {
                    StartStopCommand.Execute();
                }), "");
            }
        }

        public override async void OnNavigatedFrom(AppNavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            // Leaving by Back stops any running session without asking. The countdown timer is
            // stopped on every departure.
            if (parameters.NavigationMode == AppNavigationMode.Back)
            {
                await ConfirmAndStopController(true);
            }
            _durationTimer.Stop();
        }

        #endregion
    }
}

/*
 * Real-time mattress controller that picks the enabled HCMattress device, streams it over BLE, and
 * can run the audio sleep aid. With IsAudioEnabled on, CheckStartAsync builds a
 * FeedbackAssessmentController from the user's age, sex and weight. StartInnerAsync then starts
 * music with it, each sleep stage is fed to it for screen text, and StopInnerAsync sends it a
 * session summary. With audio off, a keep-alive service runs instead. Start and stop each read
 * IsAudioEnabled to pick their branch, so both must see the same value.
 */
using EvveVo.DAL;
using BRARENEX.Plugin.Audio.Interface;
using static BRARENEX.Sleep.Feedback.Upgrade.FeedbackParameter;
using UserInfo = BRARENEX.Sleep.Feedback.Upgrade.FeedbackParameter.UserInfo;
using SolsaTor.Core.Common.Events;
using SolsaTor.Core.Common.Listeners;
using SolsaTor.Core.Controllers;
using SolsaTor.Core.Device;
using SolsaTor.Core.Report;
using SolsaTor.Core.Report.Enums;
using SolsaTor.Core.User;
using SolsaTor.EvveVo.Controller.DAL;
using SolsaTor.EvveVo.Controller.Listeners;
using SolsaTor.EvveVo.Controller.Mattress;
using SelreLix.Core.Events;
using SelreLix.Core.IO;
using SelreLix.Core.Services;
using SelreLix.IO.Xamarin.BLE;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using BRARENEX.Device.Mattress.Codec;
using SolsaTor.Core.Mattress;
using BRARENEX.Sleep;

namespace SolsaTor.EvveVo.Controller.Mattress
{
    public class RealTimeMattressEvveVoController : MattressEvveVoControllerBase<RealTimeMattressEvveVoViewModel, RealTimeMattressEvveVoModel>
    {
        private IKeepLiveService _keepLiveService;
        private IMusicService _musicService;
        private IAudioManager _audioManager;

        protected IDialogService _dialogService;

        public FeedbackAssessmentController FeedbackAssessmentController { get; private set; }

        protected override ReportDeviceType _reportDeviceType => ReportDeviceType.HCMattress;

        public RealTimeMattressEvveVoController(IBluetoothService bluetoothService, IKeepLiveService keepLiveService, IMusicService musicService, IAudioManager audioManager, IDialogService dialogService)
        {
            _keepLiveService = keepLiveService;
            _musicService = musicService;
            _bluetoothService = bluetoothService;
            _audioManager = audioManager;
            _dialogSerice = dialogService;
        }

        protected override async Task<ControllerErrorCode> CheckStartAsync()
        {
            //智能助眠
            if (IsAudioEnabled)
            {
                try
                {
                    var userInfo = UserController.Instance.CurrentUserInfo;
                    // A missing user stops the start with an error before any feedback controller
                    // is created.
                    if (userInfo == null)
                        return ControllerErrorCode.ERRCODE_UNKNOWN;
                    FeedbackAssessmentController = new FeedbackAssessmentController(SleepAssessmentDeviceType.HCMattress, _audioManager);

                    double weight;
                    // Age is whole years. The elapsed ticks become a DateTime counted from year 1,
                    // so 30 years and 2 months gives year 31 and age 30. A birth date that is not
                    // in the past gives 0, and a weight string that fails to parse gives 0.
                    string errMessage = await FeedbackAssessmentController.Init(new UserInfo
                    {
                        Age = userInfo == null || userInfo.Birth >= DateTime.Now ? 0 : new DateTime(DateTime.Now.Subtract(userInfo.Birth).Ticks).Year - 1,
                        Sex = userInfo == null ? 1 : (int)userInfo.Gender,
                        Weight = userInfo == null || !double.TryParse(userInfo.Weight, out weight) ? 0 : weight
                    });

                    // A non-empty error shows a snackbar and fails with ERRCODE_INPUT_WRONG; any
                    // exception during setup maps to the same code.
                    if (!string.IsNullOrEmpty(errMessage))
                    {
                        await _dialogSerice.SnackbarAsync($"获取方案失败: {errMessage}");
                        return ControllerErrorCode.ERRCODE_INPUT_WRONG;
                    }
                }
                catch (Exception)
                {
                    return ControllerErrorCode.ERRCODE_INPUT_WRONG;
                }
            }

            // The base check runs only after the feedback setup has succeeded, or at once when
            // audio is off.
            return await base.CheckStartAsync();
        }

        protected override IDataProducer CreateDataProducer()
        {
            var devices = DeviceManager.Instance.GetAll();
            // The first enabled HCMattress wins and becomes _deviceInfo, which start and stop both
            // read. If none is found, null is returned and _deviceInfo keeps its earlier value.
            var device = devices.FirstOrDefault(d => d.DeviceType == DeviceType.HCMattress && d.IsEnabled);
            if (device != null)
            {
                _deviceInfo = device;
                return new BLEDataProducer(device.EndPoint, new DataDecoder(), null);
            }

            return null;
        }

        protected override RealTimeMattressEvveVoViewModel CreateMindBodyViewModel()
        {
            // The base call creates the SleepAssessment; its empty view model result is discarded.
            base.CreateMindBodyViewModel();
            return new RealTimeMattressEvveVoViewModel(ProcessController);
        }

        protected override void InnerSubscribeEventBusListener()
        {
            base.InnerSubscribeEventBusListener();
            // Added after the base listeners, so it is saved together with them on every
            // two-minute save.
            _eventBusListeners.Add(new FeedbackAssessmentEventListener(_listenerDirectory, "FeedbackAssessmentData"));
        }

        protected override async Task StartInnerAsync()
        {
            await base.StartInnerAsync();

            if (IsAudioEnabled)
            {
                _musicService.ShouldTimerPause = false;
                // Music uses the feedback controller's audio controller and starts before the
                // feedback controller itself.
                await _musicService.StartAsync(AppInfo.Name, "智能助眠", FeedbackAssessmentController.AudioController, ProcessController);
                await FeedbackAssessmentController.StartAsync(ProcessController);
            }
            else
            {
                // Without audio, the keep-alive service runs with the app name and a monitoring
                // label instead of music.
                _keepLiveService.Title = AppInfo.Name;
                _keepLiveService.Content = "健康监测";
                await _keepLiveService.StartAsync();
            }

            // Device use is registered after the base start has opened the report.
            MattressAPI.Instance.StartUseMattress(UserController.Instance.UserUUID, _deviceInfo.UUID);
        }

        protected override void DataProducer_Closed(object sender, EventArgs e)
        {
            base.DataProducer_Closed(sender, e);

            // Sets both the raw and the display values to -1 when the connection closes, the same
            // values Clear uses for no reading.
            MindBodyViewModel.InnerModel.HeartRate = MindBodyViewModel.InnerModel.HeartRateDisplay = -1;
            MindBodyViewModel.InnerModel.Breathing = MindBodyViewModel.InnerModel.BreathingDisplay = -1;
        }

        protected override async Task OnGetSleepStage(SleepParameter sleepParameter)
        {
            await base.OnGetSleepStage(sleepParameter);

            // With audio on, each calc tick sends the stage and bed statistics to the feedback
            // controller, and the display text it returns replaces ScreenDisplays.
            if (IsAudioEnabled)
            {
                var innerModel = MindBodyViewModel.InnerModel;

                var displays = await FeedbackAssessmentController.AddData(new SleepDate_Stages()
                {
                    Sleep_Stages = sleepParameter.Sleep_Stages,
                    Bed_Info = new BedInfo()
                    {
                        Bed_Br_Ave = sleepParameter.Bed_Br_Ave,
                        Bed_Bm_Num = sleepParameter.Bed_Bm_Num,
                        Bed_Shake_Num = sleepParameter.Bed_Shake_Num,
                        Bed_Bm_Trend = sleepParameter.Bed_Bm_Trend,
                        Bed_Br_Trend = sleepParameter.Bed_Br_Trend,
                        Bed_Hr_Trend = sleepParameter.Bed_Hr_Trend
                    }
                });

                innerModel.ScreenDisplays = displays;
            }
        }

        protected override async Task StopInnerAsync()
        {
            // The loading dialog stays up for the whole stop and is dismissed as the last step.
            await _dialogSerice.LoadingAsync("正在停止" + (IsAudioEnabled ? "智能助眠" : "健康监测"));

            // Device use ends before the base stop saves the final report and uploads.
            MattressAPI.Instance.StopUseMattress(UserController.Instance.UserUUID, _deviceInfo.UUID);

            await base.StopInnerAsync();

            if (IsAudioEnabled)
            {
                // Read after base.StopInnerAsync, so the report already includes the final save.
                // out_of_bed_avg counts the periodJson entries whose status is Leave, so three
                // such entries give 3; an empty periodJson gives 0.
                var sleepReport = _reportSaver.Report;
                await FeedbackAssessmentController.StopAsync(new SleepSummaryData
                {

                    breath_avg = sleepReport.breathAvg,
                    cough_avg = sleepReport.coughAvg,
                    heart_avg = sleepReport.heartAvg,
                    move_avg = sleepReport.moveAvg,
                    out_of_bed_avg = string.IsNullOrEmpty(sleepReport.periodJson) ? 0 : JsonConvert.DeserializeObject<List<StatusData1>>(sleepReport.periodJson).Count(s => s.status == (int)SleepStage.Leave),
                    period_data = sleepReport.periodData,
                    trans_avg = sleepReport.transAvg,
                    sleep_hour = sleepReport.sleepHour,
                    start_time = sleepReport.startTime,
                    end_time = sleepReport.endTime
                });

                // Stops whichever service the matching start branch began.
                _musicService.Stop();
            }
            else
            {
                _keepLiveService.Stop();
            }

            await _dialogSerice.DismissLoadingAsync();
        }
    }
}

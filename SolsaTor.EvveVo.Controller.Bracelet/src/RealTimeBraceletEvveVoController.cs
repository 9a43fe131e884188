/*
 * Runs a live session from a paired bracelet over Bluetooth, with optional sleep-aid audio
 * feedback. When audio is enabled, CheckStartAsync builds and initialises the
 * FeedbackAssessmentController. CreateDataProducer picks the bracelet and stores _deviceInfo, and
 * StartInnerAsync relies on both to start audio or keep-alive and to register bracelet use.
 * Incoming packets update battery and oxygen before the base conversion, and each sleep-stage
 * result is forwarded to the feedback controller. StopInnerAsync sends the report summary to the
 * feedback controller before it stops audio or keep-alive.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SolsaTor.Core.Device;
using SolsaTor.Core.Report.Enums;
using SolsaTor.Core.User;
using SolsaTor.CYRALIN.Core;
using SolsaTor.EvveVo.Controller.Listeners;
using SelreLix.Core.Codec;
using SelreLix.Core.Events;
using SelreLix.Core.IO;
using SelreLix.Core.Services;
using SelreLix.IO.Xamarin.BLE;
using SolsaTor.Core.Common.Events;
using SelreLix.MindBody.Core;
using Xamarin.Essentials;
using SolsaTor.Core.Bracelet;
using BRARENEX.Device.Band.Codec;
using SolsaTor.Core.Controllers;
using BRARENEX.Plugin.Audio.Interface;
using BRARENEX.Sleep.Feedback.Upgrade;

namespace SolsaTor.EvveVo.Controller.Bracelet
{
    public class RealTimeBraceletEvveVoController : BraceletEvveVoControllerBase<RealTimeBraceletEvveVoViewModel, RealTimeBraceletEvveVoModel>
    {
        private IKeepLiveService _keepLiveService;
        private IMusicService _musicService;
        private IAudioManager _audioManager;
        protected IDialogService _dialogService;

        /// <summary>
        /// Created in CheckStartAsync when audio is enabled, and used by the later audio branches
        /// of start, sleep-stage handling and stop.
        /// </summary>
        public FeedbackAssessmentController FeedbackAssessmentController { get; private set; }

        protected override ReportDeviceType _reportDeviceType => ReportDeviceType.Bracelet;

        public RealTimeBraceletEvveVoController(IBluetoothService bluetoothService, IKeepLiveService keepLiveService, IMusicService musicService, IAudioManager audioManager, IDialogService dialogService)
        {
            _keepLiveService = keepLiveService;
            _musicService = musicService;
            _bluetoothService = bluetoothService;
            _audioManager = audioManager;
            // The same dialog instance is stored in this class's _dialogService and in the
            // inherited _dialogSerice field.
            _dialogService = _dialogSerice = dialogService;
        }

        protected override async Task<ControllerErrorCode> CheckStartAsync()
        {
            // Every later use of FeedbackAssessmentController in this class sits behind the same
            // IsAudioEnabled check, so without audio no feedback controller is built.
            if (IsAudioEnabled)
            {
                try
                {
                    var userInfo = UserController.Instance.CurrentUserInfo;
                    // Without a current user, the start ends with Unknown before any feedback
                    // setup is done.
                    if (userInfo == null)
                        return ControllerErrorCode.Unknown;
                    FeedbackAssessmentController = new FeedbackAssessmentController(SleepAssessmentDeviceType.Bracelet, _audioManager);
                    var result = await FeedbackAssessmentController.Init(new global::BRARENEX.Sleep.Feedback.Upgrade.FeedbackParameter.UserInfo()
                    {
                        // Age counts whole years elapsed. The span since birth, read as a
                        // DateTime, starts at year 1, so 30 years and 2 months gives year 31,
                        // minus 1 is 30. A birth date in the future gives 0, and a weight string
                        // that fails to parse gives 0.
                        Age = userInfo == null || userInfo.Birth >= DateTime.Now ? 0 : new DateTime(DateTime.Now.Subtract(userInfo.Birth).Ticks).Year - 1,
                        Sex = userInfo == null ? 1 : (int)userInfo.Gender,
                        Weight = userInfo == null || !double.TryParse(userInfo.Weight, out double weight) ? 0 : weight
                    });
                    // A non-empty string from Init is treated as an error message. It is shown in
                    // a snackbar, and the start fails with SdkInitFailed.
                    if (!string.IsNullOrEmpty(result))
                    {
                        await _dialogService.SnackbarAsync($"获取方案失败: {result}");
                        return ControllerErrorCode.SdkInitFailed;
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception from the user lookup or from initialisation is returned as
                    // SdkInitFailed instead of being propagated.
                    return ControllerErrorCode.SdkInitFailed;
                }
            }
            // The base start checks run only after the feedback setup has succeeded or been
            // skipped.
            return await base.CheckStartAsync();
        }

        protected override IDataProducer CreateDataProducer()
        {
            var deviceInfos = DeviceManager.Instance.GetAll();
            // Takes the first enabled bracelet. When there is none, null is returned and
            // _deviceInfo is left as it was.
            var result = deviceInfos.FirstOrDefault(d => d.DeviceType == DeviceType.Bracelet && d.IsEnabled);
            if (result != null)
            {
                // _deviceInfo is set here because StartInnerAsync and StopInnerAsync read its
                // UUID.
                _deviceInfo = result;
                return new BLEDataProducer(result.EndPoint, new DataDecoder(), new DataEncoder());
            }
            else return null;
        }

        protected override RealTimeBraceletEvveVoViewModel CreateMindBodyViewModel()
        {
            base.CreateMindBodyViewModel();
            return new RealTimeBraceletEvveVoViewModel(ProcessController);
        }

        protected override void InnerSubscribeEventBusListener()
        {
            base.InnerSubscribeEventBusListener();
            _eventBusListeners.Add(new FeedbackAssessmentEventListener(_listenerDirectory, "FeedbackAssessmentData"));
        }

        protected override async Task StartInnerAsync()
        {
            await base.StartInnerAsync();
            // In audio mode, the music service starts with the feedback controller's
            // AudioController, then the feedback controller itself starts. Otherwise, a keep-alive
            // service with a health-monitoring title and text runs instead.
            if (IsAudioEnabled)
            {
                _musicService.ShouldTimerPause = false;
                await _musicService.StartAsync(AppInfo.Name, "智能助眠", FeedbackAssessmentController.AudioController, ProcessController);
                await FeedbackAssessmentController.StartAsync(ProcessController);
            }
            else
            {
                _keepLiveService.Title = AppInfo.Name;
                _keepLiveService.Content = "健康监测";
                await _keepLiveService.StartAsync();
            }
            // Registers bracelet use with the start time formatted to whole seconds and the
            // duration in whole minutes, e.g. 7 h 30 min gives 450.
            BraceletAPI.Instance.StartUseBracelet(UserController.Instance.UserUUID, _deviceInfo.UUID
                , ProcessController.StartTime.ToString("yyyy-MM-dd HH:mm:ss"), (int)ProcessController.Duration.TotalMinutes);

        }

        protected override IDecodeData ConvertDecodeData(BufferData bufferData)
        {
            // Only band DecodeData packets update battery and oxygen. Anything else, or a null
            // buffer, goes straight to the base conversion.
            if(bufferData?.Data is global::BRARENEX.Device.Band.Data.DecodeData data)
            {
                // Raw power maps as follows: below 185 is Low, 185 to 194 is Warning, 195 to 204
                // is Normal, and 205 or more is Full; e.g. 190 gives Warning. The model's setter
                // ignores any level above the current one.
                MindBodyViewModel.InnerModel.PowerLevel = data.Power < 185 ? PowerLevel.Low : data.Power < 195 ? PowerLevel.Warning : data.Power < 205 ? PowerLevel.Normal : PowerLevel.Full;
                // Readings of zero or less keep the previous oxygen value instead of overwriting
                // it.
                if (data.BloodOxygen>0)
                    MindBodyViewModel.InnerModel.Oxygen = data.BloodOxygen;
            }
            return base.ConvertDecodeData(bufferData);
        }


        protected override void DataProducer_Closed(object sender, System.EventArgs e)
        {
            base.DataProducer_Closed(sender, e);
            // After disconnection, heart rate, displayed heart rate and oxygen are all set to -1.
            MindBodyViewModel.InnerModel.HeartRate = MindBodyViewModel.InnerModel.HeartRateDisplay = MindBodyViewModel.InnerModel.Oxygen = -1;
            // Disconnected (-1) marks that no stage is known once the connection closes.
            MindBodyViewModel.InnerModel.Sleep_Stage = SleepStage.Disconnected;
        }


        protected override async Task OnGetSleepStage(global::BRARENEX.Sleep.SleepParameter sleepParameter)
        {
            // The base handling runs first. The feedback step runs only in audio mode.
            await base.OnGetSleepStage(sleepParameter);
            if (IsAudioEnabled)
            {
                var model = MindBodyViewModel.InnerModel;
                // Hr_Ave and Lfn are sent as -1 until the view model has received data for
                // calculation, so HRV values are not passed on before they are computed.
                var result = await FeedbackAssessmentController.AddData(new FeedbackParameter.SleepDate_Stages()
                {
                    Sleep_Stages = sleepParameter.Sleep_Stages,
                    Hand_Info = new FeedbackParameter.HandInfo()
                    {
                        Anxiety_Level = sleepParameter.Anxiety_Level,
                        Bm_Num = sleepParameter.Hand_Bm_Num,
                        Brain_Activity_Level = sleepParameter.Brain_Activity_Level,
                        Depression_Level = sleepParameter.Depression_Level,
                        Drowsiness_Level = sleepParameter.Drowsiness_Level,
                        Emotional_Level = sleepParameter.Emotional_Level,
                        Fatigue_Level = sleepParameter.Fatigue_Level,
                        Hr_Ave = MindBodyViewModel.ReceivedDataForCalc ? MindBodyViewModel.MindReadingViewModel.HRVViewModel.InnerModel.HeartRateTenAvg : -1,
                        Lfn = MindBodyViewModel.ReceivedDataForCalc ? MindBodyViewModel.MindReadingViewModel.HRVViewModel.InnerModel.LFNorm : -1,
                        State_Level = sleepParameter.State_Level,
                        ZuKang_Level = sleepParameter.ZuKang_Level
                    }
                });
                // The string returned by the feedback controller is stored on the model for
                // display.
                model.ScreenDisplays = result;
            }
        }

        protected override async Task StopInnerAsync()
        {
            // A loading dialog stays up through the whole stop sequence and is dismissed at the
            // end.
            await _dialogService.LoadingAsync($"正在停止{(IsAudioEnabled ? "智能助眠" : "健康监测")}");
            // Bracelet use is deregistered before the base stop, with the same user and device
            // UUID that were used at start.
            BraceletAPI.Instance.StopUseBracelet(UserController.Instance.UserUUID, _deviceInfo.UUID);
            await base.StopInnerAsync();
            if (IsAudioEnabled)
            {
                // The report is read after the base stop has run.
                var report = _reportSaver.Report;
                // out_of_bed_avg counts the periodJson entries whose status equals
                // SleepStage.Leave, e.g. three such entries give 3. A null or empty periodJson
                // gives 0.
                await FeedbackAssessmentController.StopAsync(new FeedbackParameter.SleepSummaryData()
                {
                    breath_avg = report.breathAvg,
                    cough_avg = report.coughAvg,
                    heart_avg = report.heartAvg,
                    move_avg = report.moveAvg,
                    out_of_bed_avg = string.IsNullOrEmpty(report.periodJson) ? 0 : Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<global::EvveVo.DAL.StatusData1>>(report.periodJson).Count(s => s.status == (int)SleepStage.Leave),
                    period_data = report.periodData,
                    trans_avg = report.transAvg,
                    sleep_hour = report.sleepHour,
                    start_time = report.startTime,
                    end_time = report.endTime
                });
                // Music stops only after the feedback controller has received the summary.
                _musicService.Stop();
            }
            else
            {
                _keepLiveService.Stop();
            }
            await _dialogService.DismissLoadingAsync();

        }
    }
}

/*
 * Drives a bracelet measurement: decoded band samples become CYRALIN input, and wave-analysis
 * results feed a sleep-stage assessment. Results are recorded in two report savers, the EvveVo one
 * and the bracelet one. On start both savers are opened with the user, device and start time. Each
 * completed analysis updates the bracelet saver, publishes sleep input and output events, updates
 * the EvveVo saver and, at some positions, saves everything. On stop, a final sleep report is
 * built from the EvveVo saver's report, saved, and then both uploaders run.
 */
using EvveVo.DAL;
using SolsaTor.Core.Common.Listeners;
using SolsaTor.Core.Controllers;
using SolsaTor.Core.Device;
using SolsaTor.Core.Report.Enums;
using SolsaTor.Core.User;
using SolsaTor.CYRALIN.Core;
using SolsaTor.EvveVo.Controller.DAL;
using SolsaTor.EvveVo.Controller.Listeners;
using SolsaTor.HC.CYRALIN.Common.DAL;
using SolsaTor.HC.CYRALIN.Common.Report;
using BRARENEX.Device.Band.Data;
using BRARENEX.Sleep;
using BRARENEX.Standard.HrvModulePlugin;
using BRARENEX.Standard.HrvModulePlugin.Models;
using BRARENEX.Standard.HrvModulePlugin.ViewModels;
using BRARENEX.Standard.WaveCalculatorPlugin;
using SelreLix.Core.Codec;
using SelreLix.Core.Events;
using SelreLix.MindBody.Core;
using SelreLix.MindBody.HRV.Codec;
using SelreLix.MindBody.HRV.Model;
using SelreLix.MindBody.MindReading.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace SolsaTor.EvveVo.Controller.Bracelet
{
    public abstract class BraceletEvveVoControllerBase<T1, T2> : CYRALINControllerBase<T1, T2>
        where T1 : BraceletEvveVoViewModelBase<T2>
        where T2 : BraceletEvveVoModelBase, new()
    {
        #region 成员变量
        private bool isAudioEnabled;

        /// <summary>
        /// Not assigned here, but StartInnerAsync reads its UUID and CurrentVersion, so it must be
        /// set before measurement starts.
        /// </summary>
        protected Core.Device.DeviceInfo _deviceInfo;

        protected SleepAssessment _sleepAssessment;
        protected EvveVoReportSaver _reportSaver;
        protected BraceletReportSaver _braceletReportSaver;
        #endregion
        #region 属性
        /// <summary>
        /// Passed to both savers when they start.
        /// </summary>
        protected abstract ReportDeviceType _reportDeviceType { get; }
        public bool IsAudioEnabled
        {
            get => isAudioEnabled;
            set => SetProperty(ref isAudioEnabled, value);
        }
        #endregion

        /// <summary>
        /// Listeners save their data under the bracelet report's Id, which ties their output to
        /// that report.
        /// </summary>
        protected override long _listenerId => _braceletReportSaver.Report.Id;

        /// <summary>
        /// The runtime type name of the bracelet report, used as the folder name for the sleep
        /// assessment listener.
        /// </summary>
        protected override string _listenerDirectory =>
            _braceletReportSaver.Report.GetType().Name;


        /// <summary>
        /// Both savers are created here, so later overrides can reach them without null checks.
        /// </summary>
        public BraceletEvveVoControllerBase()
        {
            _reportSaver = new EvveVoReportSaver();
            _braceletReportSaver = new BraceletReportSaver();
        }

        #region 初始化
        protected override T1 CreateMindBodyViewModel()
        {
            var userInfo = UserController.Instance.CurrentUserInfo;
            // Age is the start-to-birth difference in ticks turned into a DateTime counted from
            // year 1, so Year - 1 gives whole years. A gap of 33 years and 300 days lands in year
            // 34, giving 33. Age is 0 when there is no user or the birth is not before the start.
            // A missing user or a male user maps to Male; any other gender maps to Female.
            _waveAnalyser = new WaveAnalyser(
                new WaveAnalyseOption(true), new WaveCalculator(), new WaveRange(),
                userInfo != null && userInfo.Birth < ProcessController.StartTime ? new DateTime(ProcessController.StartTime.Subtract(userInfo.Birth).Ticks).Year - 1 : 0,
                userInfo == null || userInfo.Gender == Core.User.Gender.Male ? global::BRARENEX.Standard.HrvModulePlugin.Models.Gender.Male : global::BRARENEX.Standard.HrvModulePlugin.Models.Gender.Female
                );
            _sleepAssessment = new SleepAssessment(1, false, null, default(TimeSpan), default(TimeSpan), 1);
            return default;
        }
        protected override void InnerSubscribeEventBusListener()
        {
            base.InnerSubscribeEventBusListener();
            // Added after the base listeners; OnGetSleepStage saves all of them with _listenerId.
            _eventBusListeners.Add(new SleepAssessmentEventListener(_listenerDirectory, "SleepAssessmentData"));
        }
        #endregion

        #region 开始测量
        protected async override Task StartInnerAsync()
        {
            await base.StartInnerAsync();
            // The EvveVo saver also receives the app version and the calc interval, converted from
            // milliseconds to a TimeSpan. The bracelet saver gets only the user, device, start
            // time and type.
            _reportSaver.Start(UserController.Instance.UserUUID, _deviceInfo.UUID, _deviceInfo.CurrentVersion,
                    ProcessController.StartTime, VersionTracking.CurrentVersion, _reportDeviceType,
                    TimeSpan.FromMilliseconds(ProcessController.CalcInterval));
            _braceletReportSaver.Start(UserController.Instance.UserUUID, _deviceInfo.UUID, ProcessController.StartTime,_reportDeviceType);
        }
        /// <summary>
        /// Only a DecodeData payload is mapped. A null buffer, null data or any other payload type
        /// returns null. Body movement and blood oxygen go through an int cast.
        /// </summary>
        protected override IDecodeData ConvertDecodeData(BufferData bufferData)
        {
            if (bufferData?.Data is DecodeData decodeData)
            {
                return new CYRALINInputData
                {
                    BM = (int)decodeData.BodyMovementLevel,
                    SaO2 = (int)decodeData.BloodOxygen,
                    HeartBeatInterphase = decodeData.HeartBeatInterphas,
                    HeartRate = decodeData.HeartRate
                };
            }
            return null;
        }
        #endregion
        protected override void OnCalcPositionChanged(TimeSpan position)
        {
            base.OnCalcPositionChanged(position);
            // When the position jumps, the EvveVo report is updated with no sleep parameter, so
            // its timeline still advances.
            if (ShouldJumpTimeWhenCalcPositionChanged(position))
            {
                _reportSaver.Update(
                    position,
                    null,
                    MindBodyViewModel.InnerModel.HeartRate,
                    0, 0, MindBodyViewModel.ReceivedDataForCalc);
            }
        }

        /// <summary>
        /// 获取Hrv数值，初始化睡眠状态评估的输入参数
        /// </summary>
        protected async override void WaveAnalyser_OnAnalyzeCompleted(object sender, WaveResult e)
        {
            base.WaveAnalyser_OnAnalyzeCompleted(sender, e);
            // Runs before ConsumeDataForCalc, so this update and the later EvveVo update both see
            // the same ReceivedDataForCalc.
            _braceletReportSaver.Update(ProcessController.CalcPosition, MindBodyViewModel.ReceivedDataForCalc, 
                MindBodyViewModel.MindReadingViewModel.HRVViewModel.InnerModel.HeartRateTenAvg,
                MindBodyViewModel.MindReadingViewModel.HRVViewModel.InnerModel.LFNorm,
                MindBodyViewModel.InnerModel.LFnAvg, MindBodyViewModel.InnerModel.SaO2, MindBodyViewModel.MindReadingViewModel.InnerModel,e);
            // The same sleep data goes to the input event and to Get_Sleep_Stage, so the published
            // input matches what was assessed.
            var handData = MindBodyViewModel.GetSleepData(e);
            EventBus.Instance.Publish(new SleepAssessmentInputEvent(ProcessController.CalcPosition, handData));
            SleepParameter sleepParameter = _sleepAssessment.Get_Sleep_Stage(handData);

            await OnGetSleepStage(sleepParameter);
            ConsumeDataForCalc();
        }
        /// <summary>
        /// Virtual so subclasses can change what happens with each stage. This version publishes
        /// the result, passes it to the view model, then records it in the EvveVo report.
        /// </summary>
        protected virtual async Task OnGetSleepStage(SleepParameter sleepParameter)
        {
            EventBus.Instance.Publish(new SleepAssessmentOutputEvent(ProcessController.CalcPosition, sleepParameter));

            MindBodyViewModel.ReceiveSleepParameter(sleepParameter);

            _reportSaver.Update(
                    ProcessController.CalcPosition,
                    sleepParameter,
                    MindBodyViewModel.InnerModel.HeartRate,
                    0, 0, MindBodyViewModel.ReceivedDataForCalc);
            // Saving needs an exact even whole minute. A position of 4:00 gives 4 and saves, 4:30
            // gives 4.5 and skips, and 3:00 gives 3 and skips.
            if (ProcessController.CalcPosition.TotalMinutes % 2 == 0)
            {
                await _reportSaver.SaveAsync(ProcessController.CalcPosition);
                await _braceletReportSaver.Save(ProcessController.CalcPosition,false);
                // Null-conditional, so a missing listener list skips listener saving.
                _eventBusListeners?.ForEach(l => l.Save(_listenerId));
            }
        }

        #region 停止测量
        /// <summary>
        /// The uploads start only after the final sleep report has been saved.
        /// </summary>
        protected override async Task StopInnerAsync()
        {
            await base.StopInnerAsync();
            //睡眠评估
            await StopSleepAssessment();

            var response = await EvveVoReportUploader.Instance.UploadReportsAsync();
            await BraceletReportUploader.Instance.UploadReportsAsync();
            // Only the EvveVo upload error is shown. The result of the bracelet upload is not
            // checked.
            if (!string.IsNullOrEmpty(response.ErrorMessage))
                await _dialogSerice.SnackbarAsync(response.ErrorMessage);
        }

        protected async Task StopSleepAssessment()
        {
            // The EvveVo report is saved at the current position first, so the stop data below is
            // read from it after that save.
            await _reportSaver.SaveAsync(ProcessController.Position);
            var stopData = GetSleepAssessmentStopData();
            
            EventBus.Instance.Publish(new SleepAssessmentStopInputEvent
            {
                Time = ProcessController.CurrentTime,
                Report = stopData.Item1,
                ComplexAll = stopData.Item2
            });
            

            
            // Computed from the same report and complex list that the stop input event carried.
            var mattressReport = _sleepAssessment.Get_Hand_SleepReport(stopData.Item1, stopData.Item2);
            EventBus.Instance.Publish(new SleepAssessmentStopOutputEvent
            {
                Time = ProcessController.CurrentTime,
                Report = mattressReport
            });
            //保存一下MattressReport
            
            await _reportSaver.SaveFinal(ProcessController.Position, mattressReport);
        }
        /// <summary>
        /// Copies the point, warning and JSON fields of the EvveVo report into a new
        /// MattressReportBase. The saver's Real_Time_Complex_Collection is returned as the second
        /// item.
        /// </summary>
        protected Tuple<MattressReportBase,List<double>> GetSleepAssessmentStopData()
        {
            var report = _reportSaver.Report;
            var mr = new MattressReportBase
            {
                start_time = report.startTime,
                breath_points = report.breathPoints,
                breath_warn = report.breathWarn,
                cough_json = report.coughJson,
                end_time = report.endTime,
                heart_points = report.heartPoints,
                heart_warn = report.heartWarn,
                move_points = report.movePoints,
                period_json = report.periodJson,
                position_json = report.positionJson,
            };
            return new Tuple<MattressReportBase, List<double>>(mr, _reportSaver.Real_Time_Complex_Collection);
        }
        protected async override Task SaveDataAsync()
        {
            // The bracelet report is saved with the flag set to true before the base save runs.
            await _braceletReportSaver.Save(ProcessController.Position, true);
            await base.SaveDataAsync();
        }
        #endregion
    }
}

/*
 * Base controller for one mattress monitoring session. It turns each decoded BLE frame into
 * MattressInputData and publishes it on the EventBus. On every calculation tick it takes the
 * buffered sleep window from the view model, runs SleepAssessment to get a sleep stage, and passes
 * the result to the view model and the report saver. StartInnerAsync opens the report using
 * _deviceInfo, which a derived class must set before start. StopInnerAsync saves, builds the final
 * report from the saver's collected data and uploads reports. Subclasses supply the report device
 * type and the concrete view model.
 */
using EvveVo.DAL;
using BRARENEX.Device.Mattress.Data;
using BRARENEX.Plugin.Audio.Interface;
using BRARENEX.Sleep;
using SolsaTor.Core.Common.Events;
using SolsaTor.Core.Common.Listeners;
using SolsaTor.Core.Controllers;
using SolsaTor.Core.Device;
using SolsaTor.Core.Report;
using SolsaTor.Core.Report.Enums;
using SolsaTor.EvveVo.Controller.DAL;
using SolsaTor.EvveVo.Controller.Listeners;
using SolsaTor.EvveVo.Controller.Mattress;
using SelreLix.Core.Codec;
using SelreLix.Core.Events;
using SelreLix.Core.IO;
using SelreLix.Core.Services;
using SelreLix.IO.Xamarin.BLE;
using SelreLix.MindBody.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;
using SolsaTor.Core.Mattress;
using SolsaTor.Core.User;
using DeviceInfo = SolsaTor.Core.Device.DeviceInfo;

namespace SolsaTor.EvveVo.Controller.Mattress
{
    /// <summary>
    /// 智能睡床ESleep助眠基类
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    public abstract class MattressEvveVoControllerBase<T1, T2> : FeedbackControllerBase<T1>
        where T1 : MattressEvveVoViewModelBase<T2>
        where T2 : MattressEvveVoModelBase, new()
    {
        protected DeviceInfo _deviceInfo;
        protected SleepAssessment _sleepAssessment;
        /// <summary>
        /// Created in the constructor and kept for the controller's lifetime; its Report supplies
        /// both the listener id and the listener directory name.
        /// </summary>
        protected EvveVoReportSaver _reportSaver;

        private bool isAudioEnabled;

        protected abstract ReportDeviceType _reportDeviceType { get; }

        protected override long _listenerId
        {
            get => _reportSaver.Report.Id;
        }

        protected override string _listenerDirectory
        {
            get => _reportSaver.Report.GetType().Name;
        }

        public MattressEvveVoControllerBase()
        {
            _reportSaver = new EvveVoReportSaver();
        }

        public bool IsAudioEnabled
        {
            get => isAudioEnabled;
            set => SetProperty(ref isAudioEnabled, value);
        }

        protected override T1 CreateMindBodyViewModel()
        {
            // Only creates the sleep assessment and returns no view model. Derived classes call
            // this base first and then build their own view model, so _sleepAssessment exists
            // before the first calc tick.
            _sleepAssessment = new SleepAssessment(2, false);
            return default(T1);
        }

        protected override void InnerSubscribeEventBusListener()
        {
            base.InnerSubscribeEventBusListener();
            // These listeners write under the report's type name, and each one is saved together
            // with the others in OnGetSleepStage.
            _eventBusListeners.Add(new MattressInputEventListener(_listenerDirectory, typeof(MattressInputData).Name));
            _eventBusListeners.Add(new SleepAssessmentEventListener(_listenerDirectory, "SleepAssessmentData"));
        }

        protected override async Task StartInnerAsync()
        {
            await base.StartInnerAsync();

            // _deviceInfo must already be set by the derived CreateDataProducer, since its UUID
            // and version are read here. The calc interval in milliseconds becomes the report's
            // TimeSpan step.
            _reportSaver.Start(UserController.Instance.UserUUID,
                _deviceInfo.UUID,
                _deviceInfo.CurrentVersion,
                ProcessController.StartTime,
                VersionTracking.CurrentVersion,
                _reportDeviceType,
                TimeSpan.FromMilliseconds(ProcessController.CalcInterval));
        }

        protected override IDecodeData ConvertDecodeData(BufferData bufferData)
        {
            // Any payload that is not DecodeData, including a null buffer, yields null and the
            // frame is dropped.
            if (bufferData?.Data is DecodeData data)
            {
                // Copies the device fields into the controller's own type, so the view models and
                // listeners work on MattressInputData. The event below carries the frame time and
                // an offset from the process start time.
                var mInputData = new MattressInputData()
                {
                    HeartRate = data.HeartRate,
                    Breathing = data.Breathing,
                    HXZT = data.HXZT,
                    BodyMovement = data.BodyMovement,
                    Shake = data.Shake,

                    Id = data.Id,
                    Para1 = data.Para1,
                    Para2 = data.Para2,
                    OutOfBed = data.OutOfBed,
                };

                // 监听上传
                EventBus.Instance.Publish(new MattressInputEvent()
                {
                    Time = bufferData.Time,
                    TimeSpan = _currentData.Time.Subtract(ProcessController.StartTime),
                    Data = mInputData
                });
                return mInputData;
            }
            else
            {
                return null;
            }
        }

        protected override bool ShouldJumpTimeWhenCalcPositionChanged(TimeSpan position)
        {
            // Always false, so the base class never treats a calc-position change as a time jump.
            return false;
        }

        protected override async void OnCalcPositionChanged(TimeSpan position)
        {
            base.OnCalcPositionChanged(position);

            // 计算算法
            var bedData = MindBodyViewModel.GetSleepData();
            // The input is published before Get_Sleep_Stage runs, so listeners record what the
            // algorithm was given.
            EventBus.Instance.Publish(new SleepAssessmentInputEvent(ProcessController.CalcPosition, bedData));
            SleepParameter sleepParameter =  _sleepAssessment.Get_Sleep_Stage(bedData);
            await OnGetSleepStage(sleepParameter);

            // Runs after OnGetSleepStage, which has already passed ReceivedDataForCalc to the
            // report saver for this tick.
            ConsumeDataForCalc();
        }

        /// <summary>
        /// 获取到睡眠状态后调用
        /// </summary>
        /// <param name="sleepParameter"></param>
        /// <returns></returns>
        protected virtual async Task OnGetSleepStage(SleepParameter sleepParameter)
        {
            EventBus.Instance.Publish(new SleepAssessmentOutputEvent(ProcessController.CalcPosition, sleepParameter));

            // Gives the view model the stage first, so its counters and chart are updated before
            // the report reads the model's values.
            MindBodyViewModel.ReceiveSleepParameter(sleepParameter);

            _reportSaver.Update(ProcessController.CalcPosition,
                sleepParameter,
                MindBodyViewModel.InnerModel.HeartRate,
                MindBodyViewModel.InnerModel.Breathing,
                MindBodyViewModel.InnerModel.HXZT,
                MindBodyViewModel.ReceivedDataForCalc);
            // Saves only when the calc position is a whole even number of minutes. With a 30 s
            // interval, 4:00 gives 4 % 2 == 0 and saves, while 4:30 gives 4.5 and does not. A
            // position that never lands on exact minutes never triggers this save.
            if (ProcessController.CalcPosition.TotalMinutes % 2 == 0)
            {
                await _reportSaver.SaveAsync(ProcessController.CalcPosition);
                // Each listener saves its data under the report id, in step with the report save
                // above.
                _eventBusListeners?.ForEach(l => l.Save(_listenerId));
            }
        }

        protected override async Task StopInnerAsync()
        {
            await base.StopInnerAsync();

            // The final report is saved before the upload below, so the upload can include this
            // session.
            await StopSleepAssessment();

            //上传
            var response = await EvveVoReportUploader.Instance.UploadReportsAsync();
            // Only a non-empty error message is shown; a successful upload is silent.
            if (!string.IsNullOrEmpty(response.ErrorMessage))
                await _dialogSerice.SnackbarAsync(response.ErrorMessage);
        }

        protected async Task StopSleepAssessment()
        {
            // Saves at the full process position rather than the calc position, before the stop
            // data is built from the report.
            await _reportSaver.SaveAsync(ProcessController.Position);

            var stopData = GetSleepAssessmentStopData();

            EventBus.Instance.Publish(new SleepAssessmentStopInputEvent
            {
                Time = ProcessController.CurrentTime,
                Report = stopData.Item1,
                ComplexAll = stopData.Item2
            });

            // The input and output events bracket this call, so listeners see both the data sent
            // to the final-report algorithm and its result.
            MattressReportBase mattressReport = _sleepAssessment.Get_Bed_SleepReport(stopData.Item1, stopData.Item2);

            EventBus.Instance.Publish(new SleepAssessmentStopOutputEvent
            {
                Time = ProcessController.CurrentTime,
                Report = mattressReport
            });

            await _reportSaver.SaveFinal(ProcessController.Position, mattressReport);
        }

        protected Tuple<MattressReportBase, List<double>> GetSleepAssessmentStopData()
        {
            var report = _reportSaver.Report;
            // Item1 is a new report carrying only the fields copied below from the saved report.
            // Item2 is the saver's Real_Time_Complex_Collection.
            Tuple<MattressReportBase, List<double>> inData = new Tuple<MattressReportBase, List<double>>(new MattressReportBase(), _reportSaver.Real_Time_Complex_Collection);
            inData.Item1.start_time = report.startTime;
            inData.Item1.breath_points = report.breathPoints;
            inData.Item1.breath_warn = report.breathWarn;
            inData.Item1.cough_json = report.coughJson;
            inData.Item1.end_time = report.endTime;
            inData.Item1.heart_points = report.heartPoints;
            inData.Item1.heart_warn = report.heartWarn;
            inData.Item1.move_points = report.movePoints;
            inData.Item1.period_json = report.periodJson;
            inData.Item1.position_json = report.positionJson;
            return inData;
        }
    }
}

/*
 * Replays a stored list of bracelet records as if they were live samples, producing a summary
 * report without a device. StartCalcWifiDataAsync sets the start time and duration from the
 * records, starts the controller, feeds each record through AddData on a background task, and then
 * waits on _calcToken. StopInnerAsync completes that token on success, and a replay failure fails
 * it. AddDataToViewModel counts processed records against the TotalCount set at start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolsaTor.Core.Common;
using SolsaTor.Core.Device;
using SolsaTor.Core.Report.Enums;
using SolsaTor.CYRALIN.Core;
using SolsaTor.HC.EvveVo.Controller.Api;
using SelreLix.Core;
using SelreLix.Core.Codec;
using SelreLix.Core.IO;
using SelreLix.MindBody.Core;

namespace SolsaTor.EvveVo.Controller.Bracelet
{
    public class SummaryBraceletEvveVoController : BraceletEvveVoControllerBase<SummaryBraceletEvveVoViewModel, SummaryBraceletEvveVoModel>
    {

        protected override ReportDeviceType _reportDeviceType => ReportDeviceType.BraceletSumamryData;
        protected WaitActionCompletedToken _calcToken = new WaitActionCompletedToken();


        public SummaryBraceletEvveVoController()
        {
            IsRealTime = false;
        }

        protected override SummaryBraceletEvveVoViewModel CreateMindBodyViewModel()
        {
            base.CreateMindBodyViewModel();
            return new SummaryBraceletEvveVoViewModel(ProcessController);
        }
        protected override IDataProducer CreateDataProducer() { return new SolsaTor.HC.EvveVo.Controller.UselessDataProducer(); }

        public async Task StartCalcWifiDataAsync(string macAddress, List<BraDiagnosisData> braDiagnosisDatas)
        {
            _deviceInfo = new DeviceInfo() { UUID = macAddress };
            _calcToken.Reset();
            // The list must not be empty, since the start comes from the first record and is
            // truncated to whole seconds; e.g. 22:00:00.700 becomes 22:00:00. Duration runs from
            // that start to the last record's time.
            var startTime = TimeConverter.ConvertMillisecondsToDateTime(braDiagnosisDatas[0].data_time);
            StartTime = new System.DateTime(startTime.Year, startTime.Month, startTime.Day, startTime.Hour, startTime.Minute, startTime.Second);
            Duration = TimeConverter.ConvertMillisecondsToDateTime(braDiagnosisDatas.Last().data_time).Subtract(StartTime);
            await StartAsync();
            MindBodyViewModel.InnerModel.TotalCount = braDiagnosisDatas.Count;
            long data_time = 0;
            Exception replayError = null;
            Task.Run(() =>
            {
                try
                {
                foreach (var data in braDiagnosisDatas)
                {
                    // Records older than the last accepted one are skipped, while equal times are
                    // kept. For example, times 1000, 2000, 1500, 2000 add every record except
                    // 1500.
                    if (data_time > data.data_time)
                        continue;
                    data_time = data.data_time;
                    AddData(TimeConverter.ConvertMillisecondsToDateTime(data.data_time), new global::BRARENEX.Device.Band.Data.DecodeData()
                    {
                        // Heart rate is derived from the RR interval in milliseconds, e.g. rr 800
                        // gives 75. An rr of 0 gives 0 instead of dividing by zero.
                        HeartBeatInterphas = data.rr,
                        HeartRate = data.rr == 0 ? 0 : 60000d / data.rr,
                        BodyMovementLevel = data.move_level,
                        BloodOxygen = data.oxygen
                    });
                }
                }
                catch (Exception ex)
                {
                    replayError = ex;
                    // Failing the token releases the wait below so that the error can be rethrown
                    // there.
                    _calcToken.Complete(false);
                }
            });
            // Returns after StopInnerAsync completes the token or the replay fails, polling every 1000 ms.
            await _calcToken.Wait(double.MaxValue, 1000);
            // The captured error is rethrown with its original stack trace.
            if (replayError != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(replayError).Throw();
        }

        protected override void AddDataToViewModel(IDecodeData data)
        {
            base.AddDataToViewModel(data);
            MindBodyViewModel.InnerModel.CurrentCount++;

        }

        protected override async Task StopInnerAsync()
        {
            await base.StopInnerAsync();
            // Completing the token here ends the wait in StartCalcWifiDataAsync.
            _calcToken.Complete(true);
        }
    }
}

/*
 * Replays a stored list of mattress diagnosis samples through the controller as a non-real-time
 * summary and reports progress as the fraction of samples handled. StartCalcWifiDataAsync sets the
 * device info and time span, starts the controller, then feeds the samples to AddData on a
 * background task. Each AddDataToViewModel call increments CurrentCount, which recomputes Percent.
 * The start call returns only after StopInnerAsync completes the shared token, or after the replay
 * fails, in which case the caller gets the exception.
 */
using SelreLix.MindBody.Core;
using System;
using System.Linq;

namespace SolsaTor.EvveVo.Controller.Mattress
{
    public class SummaryMattressEvveVoController : MattressEvveVoControllerBase<SummaryMattressEvveVoViewModel, SummaryMattressEvveVoModel>
    {
        protected override SolsaTor.Core.Report.Enums.ReportDeviceType _reportDeviceType => Core.Report.Enums.ReportDeviceType.Mattress;

        /// <summary>
        /// Links the replay to the stop path: it is reset before each run, completed with true by
        /// StopInnerAsync and with false when the replay throws.
        /// </summary>
        protected SelreLix.Core.WaitActionCompletedToken _calcToken = new SelreLix.Core.WaitActionCompletedToken();


        public SummaryMattressEvveVoController()
        {
            IsRealTime = false;
        }

        protected override SummaryMattressEvveVoViewModel CreateMindBodyViewModel()
        {
            base.CreateMindBodyViewModel();
            return new SummaryMattressEvveVoViewModel(ProcessController);
        }

        protected override SelreLix.Core.IO.IDataProducer CreateDataProducer()
        {
            return new SolsaTor.HC.EvveVo.Controller.UselessDataProducer();
        }

        public async System.Threading.Tasks.Task StartCalcWifiDataAsync(string macAddress, System.Collections.Generic.List<SolsaTor.HC.EvveVo.Controller.Api.MatDiagnosisData> matDiagnosisDatas)
        {
            _deviceInfo = new Core.Device.DeviceInfo
            {
                UUID = macAddress
            };
            _calcToken.Reset();
            // The list must hold at least one sample, or indexing it throws. The rebuilt DateTime
            // drops sub-second parts, so 10:00:05.750 becomes 10:00:05 and Duration is measured
            // from that truncated start.
            var startTime = Core.Common.TimeConverter.ConvertMillisecondsToDateTime(matDiagnosisDatas[0].data_time);
            StartTime = new DateTime(startTime.Year, startTime.Month, startTime.Day, startTime.Hour, startTime.Minute, startTime.Second);
            Duration = Core.Common.TimeConverter.ConvertMillisecondsToDateTime(matDiagnosisDatas.Last().data_time).Subtract(StartTime);
            await StartAsync();

            // Set before the replay task starts, so Percent always divides by the final count.
            MindBodyViewModel.InnerModel.TotalCount = matDiagnosisDatas.Count;

            long data_time = 0;
            Exception replayError = null;
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                foreach (var item in matDiagnosisDatas)
                {
                    // Samples earlier than the last forwarded time are skipped; equal times pass,
                    // so times 100, 200, 150, 200 forward 100, 200, 200.
                    if (data_time > item.data_time)
                        continue;

                    data_time = item.data_time;

                    AddData(Core.Common.TimeConverter.ConvertMillisecondsToDateTime(item.data_time), new global::BRARENEX.Device.Mattress.Data.DecodeData()
                    {
                        BodyMovement = item.move_avg,
                        Breathing = item.breath_avg,
                        HeartRate = item.heart_avg,
                        HXZT = item.breath_pause,
                        Shake = item.shake_avg,
                        XHB = (float)item.i_e,
                    });
                }
                }
                catch (Exception ex)
                {
                    // Stored before the token is completed, so the waiting caller sees it once
                    // Wait returns.
                    replayError = ex;
                    _calcToken.Complete(false);
                }
            });

            // Blocks until StopInnerAsync completes the token or the replay fails; the replay task
            // itself is never awaited.
            await _calcToken.Wait(double.MaxValue, 1000);            
            // Rethrowing through ExceptionDispatchInfo keeps the original stack trace of the
            // replay failure.
            if (replayError != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(replayError).Throw();
        }

        protected override void AddDataToViewModel(SelreLix.Core.Codec.IDecodeData data)
        {
            base.AddDataToViewModel(data);

            MindBodyViewModel.InnerModel.CurrentCount++;
        }

        protected override async System.Threading.Tasks.Task StopInnerAsync()
        {
            await base.StopInnerAsync();

            // Runs after the base stop finishes, so the waiting start call resumes only once
            // stopping is done.
            _calcToken.Complete(true);
        }

    }


    public class SummaryMattressEvveVoModel : MattressEvveVoModelBase
    {
        private int totalCount;
        public int TotalCount
        {
            get => totalCount;
            set => SetProperty(ref totalCount, value);
        }


        private double percent;
        public double Percent
        {
            get => percent;
            set => SetProperty(ref percent, value);
        }


        private int currentCount;
        public int CurrentCount
        {
            get => currentCount;
            set
            {
                if (SetProperty(ref currentCount, value))
                {
                    // Gives a fraction, not a percentage: 30 of 120 yields 0.25. It is recomputed
                    // only when the count changes, and a TotalCount of zero gives Infinity under
                    // double division.
                    Percent = value / (double)TotalCount;
                }
            }
        }



    }



    public class SummaryMattressEvveVoViewModel : MattressEvveVoViewModelBase<SummaryMattressEvveVoModel>
    {
        public SummaryMattressEvveVoViewModel(IProcessController processController) : base(processController)
        {
        }
    }


}

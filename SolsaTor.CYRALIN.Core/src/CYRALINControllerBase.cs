/*
 * Extends the feedback controller so that CYRALIN samples reach the HRV view model and the event
 * bus, and so that HRV snapshots feed a WaveAnalyser whose results are stored and handed back to
 * the view model. A subclass must assign _waveAnalyser before SubscribeEvents runs, because that
 * method throws if it is null and otherwise starts the analyser; UnsubscribeEvents detaches and
 * disposes it. Each input sample publishes an HRVInputEvent and a CYRALINInputEvent. Each HRV
 * update publishes an HRVDataEvent and, from the second update onward, passes an Hrv snapshot to
 * the analyser.
 */
using BRARENEX.Standard.HrvModulePlugin;
using BRARENEX.Standard.HrvModulePlugin.Models;
using SolsaTor.Core.Controllers;
using SolsaTor.Core.Common.Listeners;
using SolsaTor.CYRALIN.Core.Listeners;
using SelreLix.Core.Codec;
using SelreLix.Core.Events;
using SelreLix.MindBody.Core;
using SelreLix.MindBody.HRV.Model;
using SelreLix.MindBody.HRV.ViewModel;
using System;

namespace SolsaTor.CYRALIN.Core
{
    public abstract class CYRALINControllerBase<T1, T2> : FeedbackControllerBase<T1>
        where T1 : CYRALINViewModelBase<T2>
        where T2 : CYRALINModelBase, new()
    {
        protected WaveAnalyser _waveAnalyser;
        public WaveResult CurrentWaveResult { get; private set; }
        /// <summary>
        /// Offset from process start of the previous CYRALIN sample, used to turn absolute sample
        /// offsets into per-sample intervals; for example, a previous sample at 1.2 s and a current
        /// one at 2.0 s give an interval of 800 ms.
        /// </summary>
        protected TimeSpan _latestPosition = TimeSpan.Zero;

        protected override void InnerSubscribeEventBusListener()
        {
            base.InnerSubscribeEventBusListener();

            _eventBusListeners.Add(new HRVInputEventListener(_listenerDirectory, "HRVInputData"));
            // The topic name is the type name, "CYRALINInputData", so it follows the class name if
            // that is renamed.
            _eventBusListeners.Add(new CYRALINInputEventListener(_listenerDirectory, typeof(CYRALINInputData).Name));
            _eventBusListeners.Add(new HRVDataEventListener(_listenerDirectory, "HRVOutputData"));
            _eventBusListeners.Add(new WaveAnalyserEventListener(_listenerDirectory, "WaveAnalyserData"));
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            MindBodyViewModel.MindReadingViewModel.HRVViewModel.HRVDataUpdated += HRVViewModel_HRVDataUpdated;

            // HRVDataUpdated is attached before this check, so a missing analyser fails only after
            // the HRV subscription is in place.
            if (_waveAnalyser == null)
                throw new NullReferenceException("_waveAnalyser is null.");

            _waveAnalyser.OnAnalyzeCompleted += WaveAnalyser_OnAnalyzeCompleted;
            _waveAnalyser.Start();
        }

        protected override void UnsubscribeEvents()
        {
            // Undoes SubscribeEvents in reverse order: the analyser is detached and disposed
            // first, and the HRV subscription is removed last.
            _waveAnalyser.OnAnalyzeCompleted -= WaveAnalyser_OnAnalyzeCompleted;
            _waveAnalyser.Dispose();

            MindBodyViewModel.MindReadingViewModel.HRVViewModel.HRVDataUpdated -= HRVViewModel_HRVDataUpdated;

            base.UnsubscribeEvents();
        }

        protected override void AddDataToViewModel(IDecodeData data)
        {
            // CYRALIN samples are published first, and then every sample, of any type, still goes
            // to the base class.
            if (data is CYRALINInputData cyralinInputData)
            {
                AddCYRALINInputData(cyralinInputData);
            }
            base.AddDataToViewModel(data);
        }

        protected virtual void AddCYRALINInputData(CYRALINInputData cyraLinInputData)
        {
            // The sample time is converted to an offset from the process start time.
            var timeSpan = _currentData.Time.Subtract(ProcessController.StartTime);

            // The interval is the gap to the previous sample, truncated to whole milliseconds;
            // because _latestPosition starts at zero, the first sample's interval equals its whole
            // offset from the start.
            EventBus.Instance.Publish(new HRVInputEvent((int)timeSpan.Subtract(_latestPosition).TotalMilliseconds, cyraLinInputData.HeartBeatInterphase));
        

            // HeartRate is the value computed by the HRV view model, and the device's own rate is
            // kept separately as OriginalHeartRate.
            EventBus.Instance.Publish(new CYRALINInputEvent()
            {
                Time = _currentData.Time,
                TimeSpan = timeSpan,
                OriginalHeartBeatInterphase = cyraLinInputData.HeartBeatInterphase,
                OriginalHeartRate = cyraLinInputData.HeartRate,
                HeartRate = MindBodyViewModel.MindReadingViewModel.HRVViewModel.InnerModel.HeartRate,
                BM = cyraLinInputData.BM,
                SaO2 = cyraLinInputData.SaO2,
                
            });

            // This update must come after both publishes, so that the interval above is measured
            // against the previous sample.
            _latestPosition = timeSpan;
        }

        protected override bool ShouldJumpTimeWhenCalcPositionChanged(TimeSpan position)
        {
            // Returns true only for positions up to 60 000 ms, so 59 s gives true and 61 s gives
            // false.
            return position.TotalMilliseconds <= 60000;
        }

        protected virtual void HRVViewModel_HRVDataUpdated(object sender, HRVDataUpdatedEventArgs e)
        {
            var model = MindBodyViewModel.MindReadingViewModel.HRVViewModel.InnerModel;

            EventBus.Instance.Publish(new HRVDataEvent()
            {
                Args = e,
                HeartRate = model.HeartRate,
                HeartRateTenAvg = model.HeartRateTenAvg,
                MeanRate = model.MeanRate,
                LFNorm = model.LFNorm,
                HFNorm = model.HFNorm,
                LF = model.LF,
                HF = model.HF,
                LFDivideHF = model.LFDivideHF,
                PNN50 = model.PNN50,
                RMSSD = model.RMSSD,
                SDNN = model.SDNN,
                SDSD = model.SDSD,
                TP = model.TP,
                SD1 = model.SD1,
                SD2 = model.SD2,
                VLF = model.VLF,
            });


            // ReceiveHRVData updates the LF norm average on every call but returns false on the
            // first update, so the first HRV result never reaches the analyser.
            if (MindBodyViewModel.ReceiveHRVData())
            {
                var hrv = MindBodyViewModel.GetHrv();
                // The snapshot is published with the current calc position before it is handed to
                // the analyser.
                EventBus.Instance.Publish(new WaveAnalyserInputEvent(ProcessController.CalcPosition, hrv));
                _waveAnalyser.AddHrv(hrv);
            }
        }

        protected virtual void WaveAnalyser_OnAnalyzeCompleted(object sender, WaveResult e)
        {
            // Keeps the latest result readable through CurrentWaveResult, then publishes it and
            // forwards it to the view model.
            CurrentWaveResult = e;
            EventBus.Instance.Publish(new WaveAnalyserOutputEvent(ProcessController.CalcPosition, e));
            MindBodyViewModel.ReceiveWaveResult(e);
        }
    }
}

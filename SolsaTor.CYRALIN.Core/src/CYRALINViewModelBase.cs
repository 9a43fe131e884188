/*
 * Holds per-second CYRALIN buffers for heart rate, breathing and SaO2, and forwards every sample,
 * position tick and calc tick to an owned MindReadingViewModel that computes HRV. The buffers are
 * created in Start, so Start must run before AddDataInner or any position update. ReceiveHRVData
 * keeps a rolling average of the last 30 LF norm values in InnerModel.LFnAvg and reports whether
 * the HRV result should be used. GetHrv copies the current HRV model into an Hrv snapshot for the
 * controller.
 */
using BRARENEX.Standard.HrvModulePlugin;
using BRARENEX.Standard.HrvModulePlugin.Models;
using SolsaTor.Core.Controllers;
using SelreLix.Core.Codec;
using SelreLix.MindBody.Core;
using SelreLix.MindBody.Core.ViewModel;
using SelreLix.MindBody.HRV.ViewModel;
using SelreLix.MindBody.MindReading.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolsaTor.CYRALIN.Core
{
    public abstract class CYRALINViewModelBase<T> : FeedbackViewModelBase<T>
        where T : CYRALINModelBase, new()
    {
        /// <summary>
        /// 手指心率缓冲区
        /// </summary>
        public MonitorDataBuffer<double> HandHRBuffer { get; private set; }

        /// <summary>
        /// 呼吸缓冲区
        /// </summary>
        public MonitorDataBuffer<double> SecBMNewBuffer { get; private set; }

        /// <summary>
        /// 呼吸缓冲区
        /// </summary>
        public MonitorDataBuffer<double> BMNewBuffer { get; private set; }

        /// <summary>
        /// 血氧饱和度
        /// </summary>
        public MonitorDataBuffer<int> SaO2Buffer { get; private set; }

        /// <summary>
        /// Cleared by the first ReceiveHRVData call.
        /// </summary>
        private bool _firstTimeGetHRV = true;


        //LF/Norm 30秒平滑计算
        private List<float> _lfnBuffer = new List<float>();

        public MindReadingViewModel MindReadingViewModel { get; }

        /// <summary>
        /// Starts as an empty instance so that a position tick before any sample reads a BM of 0
        /// instead of failing on null.
        /// </summary>
        private CYRALINInputData _latestCYRALINInputData = new CYRALINInputData();

        public CYRALINViewModelBase(IProcessController processController) : base(processController)
        {
            MindReadingViewModel = CreateMindReadingViewModel();
            MindReadingViewModel.HRVViewModel.IsBreathingValid = false;
        }

        protected MindReadingViewModel CreateMindReadingViewModel()
        {
            return new MindReadingViewModel(ProcessController, 600);
        }

        public override void Start()
        {
            base.Start();

            // CalcInterval is in milliseconds and is integer-divided to whole seconds; for
            // example, 60000 gives 60 for the heart-rate and SaO2 buffers and 300 (60 × 5) for
            // BMNewBuffer, while an interval below 1000 gives 0.
            HandHRBuffer = new MonitorDataBuffer<double>(ProcessController.CalcInterval / 1000, Constants.DISCONNECTED_VALUE);
            SecBMNewBuffer = new MonitorDataBuffer<double>(Constants.BM_COUNT_SEC, 0);
            BMNewBuffer = new MonitorDataBuffer<double>(ProcessController.CalcInterval / 1000 * Constants.BM_COUNT_SEC, Constants.DISCONNECTED_VALUE);
            SaO2Buffer = new MonitorDataBuffer<int>(ProcessController.CalcInterval / 1000, Constants.DISCONNECTED_VALUE);

            MindReadingViewModel.Start();
        }

        protected override bool AddDataInner(IDecodeData data)
        {
            if (data is CYRALINInputData cyralinInputData)
            {
                _latestCYRALINInputData = cyralinInputData;
                // BM is buffered for every sample, but only the latest SaO2 value is kept, in the
                // model.
                SecBMNewBuffer.Add(cyralinInputData.BM);
                InnerModel.SaO2 = cyralinInputData.SaO2;

                MindReadingViewModel.AddData(data);
                // Returning true marks the sample as handled; other data types return false and
                // are not passed to MindReadingViewModel.
                return true;
            }
            return false;
        }

        public override void OnPositionUpdated(TimeSpan position)
        {
            base.OnPositionUpdated(position);

            HandHRBuffer.Add(MindReadingViewModel.HRVViewModel.InnerModel.HeartRate);
            // On each position tick the per-second BM buffer is flipped, with the latest BM as the
            // second argument, and its contents are appended to BMNewBuffer.
            BMNewBuffer.AddRange(SecBMNewBuffer.Flip(true, _latestCYRALINInputData.BM));
            SaO2Buffer.Add(InnerModel.SaO2);
            MindReadingViewModel.OnPositionUpdated(position);
        }

        public override void OnCalcPositionUpdated(TimeSpan calcPosition)
        {
            base.OnCalcPositionUpdated(calcPosition);

            // On each calc tick all three buffers are flipped with ReceivedDataForCalc, then the
            // inner view model advances.
            HandHRBuffer.Flip(ReceivedDataForCalc, 0);
            BMNewBuffer.Flip(ReceivedDataForCalc, 0);
            SaO2Buffer.Flip(ReceivedDataForCalc, 0);
            MindReadingViewModel.OnCalcPositionUpdated(calcPosition);
        }

        public override void ConsumeDataForCalc()
        {
            base.ConsumeDataForCalc();
            MindReadingViewModel.ConsumeDataForCalc();
        }

        public virtual bool ReceiveHRVData()
        {
            _lfnBuffer.Add(MindReadingViewModel.HRVViewModel.InnerModel.LFNorm);
            // Keeps at most 30 values: after the 31st is added the oldest is removed, so the first
            // call averages a single value.
            if (_lfnBuffer.Count > 30)
                _lfnBuffer.RemoveAt(0);
            InnerModel.LFnAvg = _lfnBuffer.Average();
            // Only the very first call returns false.
            if (_firstTimeGetHRV)
            {
                _firstTimeGetHRV = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// MeanHr becomes DISCONNECTED_VALUE (-1) when no data was received for the calc period,
        /// and DateTime is the start time plus the current calc position.
        /// </summary>
        internal Hrv GetHrv()
        {
            var model = MindReadingViewModel.HRVViewModel.InnerModel;
            return new Hrv()
            {
                Lfnorm = model.LFNorm,
                Sdnn = model.SDNN,
                Lf = model.LF,
                MeanHr = ReceivedDataForCalc ? model.MeanRate : Constants.DISCONNECTED_VALUE ,
                Tp = model.TP,
                Hf = model.HF,
                Rmssd = model.RMSSD,
                Pnn50 = model.PNN50,
                Hfnorm = model.HFNorm,
                DateTime = ProcessController.StartTime.Add(ProcessController.CalcPosition),
                LfDivideHf = model.LFDivideHF,
                Sd2 = model.SD2,
                Sd1 = model.SD1,
                Vlf = model.VLF,
            };
        }

        /// <summary>
        /// Empty hook for subclasses, called by the controller with each completed wave result.
        /// </summary>
        public virtual void ReceiveWaveResult(WaveResult waveResult)
        {

        }

        public override void Stop()
        {
            base.Stop();
            // The base view model stops before the inner mind-reading view model.
            MindReadingViewModel.Stop();
        }
    }
}

/*
 * Base view model that turns each mattress frame into a SleepData sample and keeps it in two
 * buffers. AddDataInner fills a 5-slot per-second buffer. Each position update moves those samples
 * into a calc buffer sized at five times the calc interval in seconds. Each calc update flips that
 * buffer, and GetSleepData hands the current window to the controller's assessment. HXZT is
 * latched so that a nonzero value stays on the model until ReceiveSleepParameter clears it.
 */
using SolsaTor.Core.Controllers;
using System;
using System.Collections.Generic;
using SelreLix.MindBody.Core.ViewModel;
using SelreLix.Core.Codec;
using SelreLix.MindBody.Core;
using BRARENEX.Sleep;

namespace SolsaTor.EvveVo.Controller.Mattress
{
    public class MattressEvveVoViewModelBase<T> : FeedbackViewModelBase<T> 
        where T : MattressEvveVoModelBase, new()
    {
        private int _currentHXZT;
        private MonitorDataBuffer<SleepData> _sleepDataBuffer;
        private MonitorDataBuffer<SleepData> _sleepDataSecBuffer;

        /// <summary>
        /// Passed to Flip on every position update, so it starts as an empty bed sample and is
        /// never null.
        /// </summary>
        private SleepData _latestSleepData = new SleepData {BedData = new BedData() };

        public MattressEvveVoViewModelBase(IProcessController processController) : base(processController)
        {
        }

        public override void Start()
        {
            base.Start();

            // Integer division sets the size. A 30000 ms interval gives 30 * 5 = 150 slots, 1500
            // ms gives 5, and an interval under 1000 ms gives 0.
            _sleepDataBuffer = new MonitorDataBuffer<SleepData>(
                (int)(ProcessController.CalcInterval / 1000) * 5,
                new SleepData(),
                new SleepData {BedData = new BedData() });

            _sleepDataSecBuffer = new MonitorDataBuffer<SleepData>(5, new SleepData(), new SleepData { BedData = new BedData() });
        }

        protected override bool AddDataInner(IDecodeData data)
        {
            if (data is MattressInputData mattressData)
            {
                _latestSleepData = new SleepData
                {
                    BedData = new BedData
                    {
                        BedBr = mattressData.Breathing,
                        BedHr = mattressData.HeartRate,
                        BedBm = mattressData.BodyMovement,
                        BedShake = mattressData.Shake
                    }
                };

                _sleepDataSecBuffer.Add(_latestSleepData);

                InnerModel.HeartRate = mattressData.HeartRate;
                InnerModel.Breathing = mattressData.Breathing;

                // Sets the model only when the device value drops from nonzero to 0, keeping the
                // earlier value. For example, frames 3, 3, 0 leave InnerModel.HXZT at 3, and a
                // change from 0 to nonzero does not touch the model.
                if (_currentHXZT != 0 && mattressData.HXZT == 0)
                    InnerModel.HXZT = _currentHXZT;
                _currentHXZT = mattressData.HXZT;

                return true;
            }

            return false;
        }

        public override void OnPositionUpdated(TimeSpan position)
        {
            base.OnPositionUpdated(position);
            // Moves this second's samples into the calc buffer; Flip is given the most recent
            // frame's sample.
            _sleepDataBuffer.AddRange(_sleepDataSecBuffer.Flip(true, _latestSleepData));
        }

        public override void OnCalcPositionUpdated(TimeSpan calcPosition)
        {
            base.OnCalcPositionUpdated(calcPosition);

            // Closes the calc window using ReceivedDataForCalc, after the controller has read
            // GetSleepData for this tick.
            _sleepDataBuffer.Flip(ReceivedDataForCalc);
        }

        public virtual List<SleepData> GetSleepData()
        {
            return _sleepDataBuffer.GetCurrentBuffer();
        }

        public virtual void ReceiveSleepParameter(SleepParameter sleepParameter)
        {
            // Clears HXZT after each assessment, so a latched value shows only until the next calc
            // tick.
            InnerModel.HXZT = 0;
        }
    }
}

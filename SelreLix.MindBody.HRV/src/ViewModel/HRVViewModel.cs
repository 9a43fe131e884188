using System;
using System.Collections.Generic;
using System.Linq;
using SelreLix.Core.Codec;
using SelreLix.MindBody.Core;
using SelreLix.MindBody.HRV.Codec;
using SelreLix.MindBody.HRV.Model;

namespace SelreLix.MindBody.HRV.ViewModel
{
    /// <summary>
    /// Keeps the heartbeat intervals of the last window (in seconds of the process clock). Each
    /// reading sets the real-time heart rate, each reading and position step refresh the 10-second
    /// and 1-minute averages, and each calculation step analyses the window and raises
    /// HRVDataUpdated.
    /// </summary>
    public class HRVViewModel : DefaultMindBodyViewModelBase<HRVModel>
    {
        /// <summary>
        /// Intervals outside 300–2000 ms (200–30 beats per minute) are taken as no beat found.
        /// </summary>
        private const int MIN_INTERVAL = 300;
        private const int MAX_INTERVAL = 2000;

        private readonly TimeSpan _window;
        // Each interval with the process position at which it arrived.
        private readonly List<KeyValuePair<TimeSpan, int>> _intervals = new List<KeyValuePair<TimeSpan, int>>();

        public HRVViewModel(IProcessController processController, int windowSeconds) : base(processController)
        {
            _window = TimeSpan.FromSeconds(windowSeconds);
        }

        /// <summary>
        /// Whether the source's breathing channel can be trusted. Sources set it to say so; the
        /// indices here come from the heartbeat intervals alone.
        /// </summary>
        public bool IsBreathingValid { get; set; }

        public event EventHandler<HRVDataUpdatedEventArgs> HRVDataUpdated;

        public override void Start()
        {
            base.Start();
            _intervals.Clear();
        }

        protected override bool AddDataInner(IDecodeData data)
        {
            if (!(data is HRVDecodeData hrvData))
            {
                return false;
            }

            var interval = hrvData.HeartBeatInterphase;
            if (interval >= MIN_INTERVAL && interval <= MAX_INTERVAL)
            {
                _intervals.Add(new KeyValuePair<TimeSpan, int>(ProcessController.Position, interval));
                InnerModel.HeartRate = 60000d / interval;
            }
            else
            {
                InnerModel.HeartRate = 0;
            }

            UpdateAverages(ProcessController.Position);
            return true;
        }

        public override void OnPositionUpdated(TimeSpan position)
        {
            base.OnPositionUpdated(position);
            _intervals.RemoveAll(i => i.Key <= position - _window);
            UpdateAverages(position);
        }

        public override void OnCalcPositionUpdated(TimeSpan calcPosition)
        {
            base.OnCalcPositionUpdated(calcPosition);
            var succeed = HRVAnalysis.Analyse(_intervals.Select(i => (double)i.Value).ToList(), InnerModel);
            HRVDataUpdated?.Invoke(this, new DataUpdatedEventArgs(calcPosition, succeed));
        }

        private void UpdateAverages(TimeSpan position)
        {
            InnerModel.HeartRateTenAvg = GetAverageRate(position - TimeSpan.FromSeconds(10));
            InnerModel.MeanRate = GetAverageRate(position - TimeSpan.FromMinutes(1));
        }

        /// <summary>
        /// Beats per minute over the intervals that arrived after <paramref name="from"/>; 0 when
        /// none did.
        /// </summary>
        private double GetAverageRate(TimeSpan from)
        {
            var intervals = _intervals.Where(i => i.Key > from).Select(i => i.Value).ToList();
            return intervals.Count == 0 ? 0 : 60000d / intervals.Average();
        }
    }
}

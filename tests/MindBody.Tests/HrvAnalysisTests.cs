using System;
using System.Collections.Generic;
using SelreLix.Core.Codec;
using SelreLix.MindBody.Core;
using SelreLix.MindBody.HRV.Codec;
using SelreLix.MindBody.HRV.ViewModel;
using SelreLix.MindBody.MindReading.Enums;
using SelreLix.MindBody.MindReading.ViewModel;
using Xunit;

namespace MindBody.Tests
{
    public class HrvAnalysisTests
    {
        private static readonly DateTime Start = new DateTime(2024, 1, 1, 22, 0, 0);

        /// <summary>
        /// Feeds beats the way the feedback controller does: the process clock is moved up to each
        /// beat's time, its steps go to the view model, then the reading is added.
        /// </summary>
        private static void Feed(IMindBodyViewModel viewModel, DefaultProcessController clock, IEnumerable<int> intervals, ref double seconds)
        {
            foreach (var interval in intervals)
            {
                seconds += interval / 1000.0;
                FeedAt(viewModel, clock, seconds, interval);
            }
        }

        private static void FeedAt(IMindBodyViewModel viewModel, DefaultProcessController clock, double seconds, int interval)
        {
            while (clock.CheckAndJumpNextPosition(Start.AddSeconds(seconds)))
            {
            }
            viewModel.AddData(new HRVDecodeData { HeartBeatInterphase = interval, HeartRate = interval == 0 ? 0 : 60000.0 / interval });
        }

        private static IEnumerable<int> Repeat(int interval, double seconds)
        {
            for (var t = interval / 1000.0; t <= seconds; t += interval / 1000.0)
            {
                yield return interval;
            }
        }

        private static DefaultProcessController NewClock()
        {
            return new DefaultProcessController(1000, default, 10000, Start);
        }

        private static void StartClock(DefaultProcessController clock, IMindBodyViewModel viewModel)
        {
            clock.PositionChanged += (s, e) =>
            {
                viewModel.OnPositionUpdated(e.Position);
                if (e.IsCalcPositionChanged) viewModel.OnCalcPositionUpdated(e.CalcPosition);
            };
            clock.Start();
            viewModel.Start();
        }

        /// <summary>
        /// Intervals of 800 ms swinging 40 ms at 0.1 Hz (LF) and 10 ms at 0.25 Hz (HF).
        /// </summary>
        private static IEnumerable<int> Modulated(double seconds)
        {
            for (var t = 0.0; t < seconds;)
            {
                var interval = (int)Math.Round(800 + 40 * Math.Sin(2 * Math.PI * 0.1 * t) + 10 * Math.Sin(2 * Math.PI * 0.25 * t));
                t += interval / 1000.0;
                yield return interval;
            }
        }

        [Fact]
        public void HeartbeatIntervalsGiveHrvIndicesAndMindReadingLevels()
        {
            var clock = NewClock();
            var viewModel = new MindReadingViewModel(clock, 600);
            StartClock(clock, viewModel);
            var updates = new List<DataUpdatedEventArgs>();
            viewModel.HRVViewModel.HRVDataUpdated += (s, e) => updates.Add((DataUpdatedEventArgs)e);
            var seconds = 0.0;
            try
            {
                Feed(viewModel, clock, Modulated(125), ref seconds);
            }
            finally
            {
                clock.Stop();
            }

            Assert.Equal(12, updates.Count);
            Assert.Equal(TimeSpan.FromSeconds(120), updates[11].CurrentTime);
            Assert.True(updates[11].UpdateSucceed);

            var hrv = viewModel.HRVViewModel.InnerModel;
            Assert.InRange(hrv.MeanRate, 74, 76);
            Assert.InRange(hrv.HeartRateTenAvg, 72, 78);
            // SDNN of the two swings: sqrt(40²/2 + 10²/2) = 29.2 ms.
            Assert.InRange(hrv.SDNN, 27, 31.5);
            Assert.InRange(hrv.RMSSD, 15, 18);
            // Band powers are the swings' variances, 800 ms² in LF and 50 ms² in HF, damped by the
            // straight lines drawn between beats 1.25 times a second: to 0.96 at 0.1 Hz and 0.77
            // at 0.25 Hz.
            Assert.InRange(hrv.LF, 740, 800);
            Assert.InRange(hrv.HF, 35, 42);
            Assert.InRange(hrv.LFNorm, 93, 97);
            Assert.InRange(hrv.LFDivideHF, 17, 23);
            Assert.InRange(hrv.TP, hrv.LF + hrv.HF, hrv.LF + hrv.HF + 100);

            var levels = viewModel.InnerModel;
            Assert.Equal(MindReadingLevel.High, levels.JinZhangLevel);
            // SDNN 29 ms and RMSSD 16 ms are below the resting ranges.
            Assert.Equal(MindReadingLevel.Low, levels.ShiYingLevel);
            Assert.Equal(MindReadingLevel.Low, levels.ZuKangLevel);
            Assert.Equal(MindReadingLevel.Mid, levels.JijiLevel);
        }

        [Fact]
        public void TooFewIntervalsGiveNoAnalysisAndLeaveTheLevelsUnassessed()
        {
            var clock = NewClock();
            var viewModel = new MindReadingViewModel(clock, 600);
            StartClock(clock, viewModel);
            var updates = new List<HRVDataUpdatedEventArgs>();
            viewModel.HRVViewModel.HRVDataUpdated += (s, e) => updates.Add(e);
            var seconds = 0.0;
            try
            {
                // Nine intervals of 1100 ms reach the first step at 10 s; the tenth comes after it.
                Feed(viewModel, clock, Repeat(1100, 11), ref seconds);
                Assert.False(Assert.Single(updates).UpdateSucceed);
                Assert.Equal(0, viewModel.HRVViewModel.InnerModel.SDNN);
                Assert.Equal(default(MindReadingLevel), viewModel.InnerModel.ShiYingLevel);

                Feed(viewModel, clock, Repeat(1100, 10), ref seconds);
                Assert.True(updates[1].UpdateSucceed);
                Assert.Equal(MindReadingLevel.Low, viewModel.InnerModel.ShiYingLevel);
            }
            finally
            {
                clock.Stop();
            }
        }

        [Fact]
        public void ReadingsWithoutABeatAndBeatsOlderThanTheWindowAreLeftOut()
        {
            var clock = NewClock();
            var viewModel = new HRVViewModel(clock, 30);
            StartClock(clock, viewModel);
            var seconds = 0.0;
            try
            {
                // 30 s of intervals alternating 700 and 900 ms, then 40 s of steady 1000 ms.
                var alternating = new List<int>();
                for (var i = 0; i < 38; i++) alternating.Add(i % 2 == 0 ? 700 : 900);
                Feed(viewModel, clock, alternating, ref seconds);
                Feed(viewModel, clock, Repeat(1000, 40), ref seconds);
                Assert.Equal(0, viewModel.InnerModel.SDNN);
                Assert.Equal(0, viewModel.InnerModel.LFNorm);
                Assert.Equal(60, viewModel.InnerModel.HeartRateTenAvg, 6);

                // Readings with no beat found: no heart rate, and after 10 s none in the 10-second
                // average, while the 1-minute average still has the earlier beats.
                for (var i = 1; i <= 11; i++) FeedAt(viewModel, clock, seconds + i, 0);
                Assert.Equal(0, viewModel.InnerModel.HeartRate);
                Assert.Equal(0, viewModel.InnerModel.HeartRateTenAvg);
                Assert.Equal(60, viewModel.InnerModel.MeanRate, 6);
            }
            finally
            {
                clock.Stop();
            }
        }

        [Fact]
        public void OnlyAcceptedReadingsMarkTheStepAsReceivedUntilItIsConsumed()
        {
            var clock = NewClock();
            var viewModel = new MindReadingViewModel(clock, 600);
            viewModel.Start();

            viewModel.AddData(new OtherData());
            Assert.False(viewModel.ReceivedDataForCalc);
            viewModel.AddData(new HRVDecodeData { HeartBeatInterphase = 0 });
            Assert.True(viewModel.ReceivedDataForCalc);
            viewModel.ConsumeDataForCalc();
            Assert.False(viewModel.ReceivedDataForCalc);
        }

        private class OtherData : IDecodeData
        {
        }
    }
}

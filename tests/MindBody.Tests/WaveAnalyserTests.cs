/*
 * Checks the wave analyser's mental-fatigue, depression and visual-fatigue scores from HRV
 * snapshots. Analyse runs an analyser in real-time mode and adds the snapshots one by one. Results
 * arrive through the OnAnalyzeCompleted event, so it waits up to 5 s for each one on a
 * BlockingCollection, and it returns only the last. Snapshots with MeanHr -1 mark steps without
 * data.
 */
using System;
using System.Collections.Concurrent;
using BRARENEX.Standard.HrvModulePlugin;
using BRARENEX.Standard.HrvModulePlugin.Models;
using BRARENEX.Standard.HrvModulePlugin.ViewModels;
using BRARENEX.Standard.WaveCalculatorPlugin;
using Xunit;

namespace MindBody.Tests
{
    public class WaveAnalyserTests
    {
        /// <summary>
        /// A step without data: MeanHr -1, whatever its other values.
        /// </summary>
        private static readonly Hrv Disconnected = new Hrv { MeanHr = -1, Sdnn = 200, Rmssd = 5, Lfnorm = 10 };

        private static Hrv Snapshot(double sdnn, double rmssd, double lfnorm)
        {
            // MeanHr 70 marks this as a step that has data.
            return new Hrv { MeanHr = 70, Sdnn = sdnn, Rmssd = rmssd, Lfnorm = lfnorm };
        }

        /// <summary>
        /// Runs a real-time analyser as the bracelet controller does and returns the result of the
        /// last snapshot.
        /// </summary>
        private static WaveResult Analyse(int age, Gender gender, params Hrv[] snapshots)
        {
            var results = new BlockingCollection<WaveResult>();
            // Leaving the using block disposes the analyser after the last result.
            using (var analyser = new WaveAnalyser(new WaveAnalyseOption(true), new WaveCalculator(), new WaveRange(), age, gender))
            {
                analyser.OnAnalyzeCompleted += (s, e) => results.Add(e);
                analyser.Start();
                WaveResult result = null;
                foreach (var snapshot in snapshots)
                {
                    analyser.AddHrv(snapshot);
                    // Waiting for each result before adding the next snapshot keeps results paired
                    // with snapshots. The 5-second timeout fails the test instead of hanging.
                    Assert.True(results.TryTake(out result, TimeSpan.FromSeconds(5)));
                }
                return result;
            }
        }

        [Fact]
        public void EachSnapshotGivesScoresForTheWindow()
        {
            // At 30 the references are 45 ms SDNN and 37.8 ms RMSSD.
            var result = Analyse(30, Gender.Male, Snapshot(44, 16, 69), Snapshot(46, 14, 71), Snapshot(45, 15, 70));

            Assert.Equal((sbyte)1, result.MentalFatigue);
            Assert.Equal((sbyte)3, result.Depression);
            Assert.Equal((sbyte)2, result.VisualFatigue);
            // No anxiety score comes from these snapshots.
            Assert.Null(result.Anxiety);
        }

        [Fact]
        public void StepsWithoutDataTakeTheValueBeforeThemAndAloneGiveNoScore()
        {
            // Two steps without data follow one real snapshot. The last result must match the real
            // values, because those values are carried forward.
            var filled = Analyse(30, Gender.Male, Snapshot(20, 40, 90), Disconnected, Disconnected);
            Assert.Equal((sbyte)3, filled.MentalFatigue);
            Assert.Equal((sbyte)1, filled.Depression);
            Assert.Equal((sbyte)3, filled.VisualFatigue);

            // With only steps without data there is nothing to carry forward, so every score stays
            // null.
            var empty = Analyse(30, Gender.Male, Disconnected, Disconnected);
            Assert.Null(empty.MentalFatigue);
            Assert.Null(empty.Depression);
            Assert.Null(empty.VisualFatigue);
        }

        [Fact]
        public void TheReferenceFollowsAgeAndGender()
        {
            // RMSSD 25 ms: 54 % of a 20-year-old woman's 46.2 ms, 119 % of a 70-year-old man's 21 ms.
            Assert.Equal((sbyte)2, Analyse(20, Gender.Female, Snapshot(50, 25, 50)).Depression);
            // Same snapshot, other age and gender: the score changes only through the reference.
            Assert.Equal((sbyte)1, Analyse(70, Gender.Male, Snapshot(50, 25, 50)).Depression);
        }
    }
}

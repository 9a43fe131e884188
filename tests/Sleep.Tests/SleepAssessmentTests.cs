using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Sleep;
using EvveVo.DAL;
using Newtonsoft.Json;
using Xunit;

namespace Sleep.Tests
{
    public class SleepAssessmentTests
    {
        static readonly DateTime Start = new DateTime(2024, 3, 1, 23, 0, 0);

        // One 10-second mattress batch: 50 samples at 5 Hz, moving for the first moveSeconds.
        static List<SleepData> Bed(double hr, double br, int moveSeconds = 0, Func<int, bool> shake = null) =>
            Enumerable.Range(0, 50).Select(i => new SleepData
            {
                BedData = new BedData { BedHr = hr, BedBr = br, BedBm = i < moveSeconds * 5 ? 1 : 0, BedShake = shake != null && shake(i) ? 1 : 0 }
            }).ToList();

        static IEnumerable<List<SleepData>> Repeat(int steps, double hr, double br, int moveSeconds = 0) =>
            Enumerable.Range(0, steps).Select(_ => Bed(hr, br, moveSeconds));

        static TimeSpan Clock(int step)
        {
            TimeSpan t = Start.TimeOfDay + TimeSpan.FromSeconds(step * 10);
            return t.Days >= 1 ? new TimeSpan(t.Hours, t.Minutes, t.Seconds) : t;
        }

        // The stored report as the report saver writes it: stage runs in clock time, and points as
        // "times;values" with a leading 0 at the start time.
        static MattressReportBase Report(List<int> stages, List<double> hr, List<double> br)
        {
            var periods = new List<StatusData1>();
            for (int k = 0; k < stages.Count; k++)
            {
                if (periods.Count > 0 && periods.Last().status == stages[k]) periods.Last().time[1] = Clock(k + 1);
                else periods.Add(new StatusData1 { status = stages[k], time = new List<TimeSpan> { Clock(k), Clock(k + 1) } });
            }
            string Points(List<double> values) => string.Join(",", Enumerable.Range(0, values.Count + 1).Select(Clock))
                + ";0," + string.Join(",", values.Select(v => (int)v));
            return new MattressReportBase
            {
                start_time = Start, end_time = Start.AddSeconds(stages.Count * 10),
                period_json = JsonConvert.SerializeObject(periods), heart_points = Points(hr), breath_points = Points(br),
                cough_json = "[]", position_json = "[]", move_points = "[]", breath_warn = "[]", heart_warn = "[]"
            };
        }

        static List<(int stage, int steps)> Runs(List<int> stages)
        {
            var runs = new List<(int stage, int steps)>();
            foreach (int s in stages)
                if (runs.Count > 0 && runs[^1].stage == s) runs[^1] = (s, runs[^1].steps + 1);
                else runs.Add((s, 1));
            return runs;
        }

        [Fact]
        public void NightOnTheMattressGivesStagesAndTheReport()
        {
            // 10 min up and about, 10 min lying still, two 90-minute cycles of N2 (68 bpm), N3
            // (58), N2 and REM (80), 10 min out of bed, 5 min up again.
            var night = Repeat(60, 75, 16, 5).Concat(Repeat(60, 72, 15)).ToList();
            for (int c = 0; c < 2; c++)
                night.AddRange(Repeat(120, 68, 14).Concat(Repeat(180, 58, 12)).Concat(Repeat(120, 68, 14)).Concat(Repeat(120, 80, 17)));
            night.AddRange(Repeat(60, 0, 0).Concat(Repeat(30, 75, 16, 5)));

            var assessment = new SleepAssessment(2);
            var stages = new List<int>();
            var complex = new List<double>();
            var breath = new List<double>();
            foreach (var batch in night)
            {
                SleepParameter p = assessment.Get_Sleep_Stage(batch);
                stages.Add(p.Sleep_Stages);
                complex.Add(p.Bed_Real_Time_Complex);
                breath.Add(p.Bed_Br_Ave);
                if (stages.Count == 1) Assert.Equal(5, p.Bed_Bm_Num);
            }

            // Wake until 30 still steps (the baseline, 72 bpm) have passed, 30 steps of N1, then
            // N3 at 90% of the baseline or below and REM at the baseline or above once N3 was seen.
            var cycle = new[] { (1, 120), (0, 180), (1, 120), (3, 120) };
            Assert.Equal(new[] { (4, 90), (2, 30) }.Concat(cycle).Concat(cycle).Concat(new[] { (5, 60), (4, 30) }), Runs(stages));
            Assert.Equal(night.Select(b => b[0].BedData.BedHr), complex);

            MattressReportBase report = assessment.Get_Bed_SleepReport(Report(stages, complex, breath), complex);

            var periods = JsonConvert.DeserializeObject<List<StatusData1>>(report.period_json);
            Assert.Equal(Clock(0), periods[0].time[0]);
            Assert.Equal(Clock(night.Count), periods[^1].time[1]);
            for (int i = 1; i < periods.Count; i++) Assert.Equal(periods[i - 1].time[1], periods[i].time[0]);
            Assert.Equal(new[] { (4, Clock(0), Clock(90)), (2, Clock(90), Clock(120)) }, periods.Take(2).Select(p => (p.status, p.time[0], p.time[1])));
            Assert.Equal(new[] { (5, Clock(1200), Clock(1260)), (4, Clock(1260), Clock(1290)) }, periods.TakeLast(2).Select(p => (p.status, p.time[0], p.time[1])));
            // The report's N3 lies in the low-rate phases and its REM in the high-rate ones.
            int StepOf(TimeSpan t) => (int)((t - Start.TimeOfDay + TimeSpan.FromDays(1)).TotalSeconds % 86400 / 10);
            bool Within(StatusData1 p, params int[] phaseStarts) =>
                phaseStarts.Any(s => StepOf(p.time[0]) >= s && StepOf(p.time[1]) <= s + (p.status == 0 ? 180 : 120));
            Assert.Contains(periods, p => p.status == 0);
            Assert.Contains(periods, p => p.status == 3);
            Assert.All(periods.Where(p => p.status == 0), p => Assert.True(Within(p, 240, 780)));
            Assert.All(periods.Where(p => p.status == 3), p => Assert.True(Within(p, 540, 1080)));
            // One time label and one value per step.
            string[] heart = report.heart_points.Split(';');
            Assert.Equal(night.Count, heart[0].Split(',').Length);
            Assert.Equal(night.Count, heart[1].Split(',').Length);
        }

        [Fact]
        public void StageBoundaries()
        {
            var assessment = new SleepAssessment(2);
            int Step(double hr, int moveSeconds = 0) => assessment.Get_Sleep_Stage(Bed(hr, 14, moveSeconds)).Sleep_Stages;

            // A movement at the 30th still step starts the count again.
            for (int i = 0; i < 29; i++) Assert.Equal(4, Step(70));
            Assert.Equal(4, Step(70, 2));
            for (int i = 0; i < 30; i++) Assert.Equal(4, Step(70));
            for (int i = 0; i < 30; i++) Assert.Equal(2, Step(70));

            Assert.Equal(1, Step(75));     // at or over the 70 bpm baseline is REM only after N3
            Assert.Equal(2, Step(70, 1));  // a short movement in sleep is N1
            Assert.Equal(1, Step(63.5));
            Assert.Equal(0, Step(63));     // 90% of the baseline
            Assert.Equal(3, Step(70));
            Assert.Equal(1, Step(69));
            Assert.Equal(4, Step(70, 3));  // three seconds of movement wake
            Assert.Equal(5, Step(0));      // no heart rate: out of bed
        }

        [Fact]
        public void MovementTurnCoughAndHeartRateEpisodes()
        {
            var assessment = new SleepAssessment(2);

            // 3 s of movement inside 4 s of shake: a large movement and a turn.
            SleepParameter p = assessment.Get_Sleep_Stage(Bed(70, 14, 3, i => i < 20));
            Assert.Equal((TimeSpan.Zero, 2), (p.Bed_Body_Movement.Single().Body_Movement_Time, p.Bed_Body_Movement.Single().Body_Movement_Level));
            Assert.Equal((TimeSpan.Zero, 1), (p.Bed_Turn_Over.Single().Turn_Over_Time, p.Bed_Turn_Over.Single().Turn_Over_Level));

            // Three short shakes two seconds apart without movement: one cough episode of level 3;
            // a 2-second shake is neither a cough nor a turn.
            p = assessment.Get_Sleep_Stage(Bed(70, 14, 0, i => i % 10 < 3 && i < 30 || i >= 40));
            Assert.Empty(p.Bed_Turn_Over);
            Assert.Equal((TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(14), 3), (p.Bed_Cough.Single().Cough_Time_Start, p.Bed_Cough.Single().Cough_Time_End, p.Bed_Cough.Single().Cough_Level));

            // Two steps under 50 bpm are no episode; three are, reported when the rate recovers.
            foreach (double hr in new[] { 45.0, 47, 70, 45, 46, 44 }) Assert.Empty(assessment.Get_Sleep_Stage(Bed(hr, 14)).Bed_Sinus_Bradycardia);
            Bed_Sinus_Bradycardia slow = assessment.Get_Sleep_Stage(Bed(70, 14)).Bed_Sinus_Bradycardia.Single();
            Assert.Equal((TimeSpan.FromSeconds(50), TimeSpan.FromSeconds(80), 45.0, 46.0, 44.0, 3),
                (slow.Sinus_Bradycardia_Time_Start, slow.Sinus_Bradycardia_Time_End, slow.Sinus_Bradycardia_Hr_Ave, slow.Sinus_Bradycardia_Hr_Max, slow.Sinus_Bradycardia_Hr_Min, slow.Sinus_Bradycardia_Num));
        }

        [Fact]
        public void NightThatStartsInTheAnalysedSleepStretchStillGetsItsHandAndBedReports()
        {
            // The stage list opens with a run of 2, so no stage precedes it.
            var stages = Enumerable.Repeat(2, 200).ToList();
            var hr = Enumerable.Repeat(70.0, 200).ToList();
            var br = Enumerable.Repeat(14.0, 200).ToList();

            foreach (var report in new[]
            {
                new SleepAssessment(1).Get_Hand_SleepReport(Report(stages, hr, br), hr),
                new SleepAssessment(2).Get_Bed_SleepReport(Report(stages, hr, br), hr),
            })
            {
                Assert.NotNull(report.period_json);
                var periods = JsonConvert.DeserializeObject<List<StatusData1>>(report.period_json);
                Assert.Equal((Clock(0), Clock(200)), (periods[0].time[0], periods[^1].time[1]));
            }
        }

        [Fact]
        public void ShortNightAndEmptyInput()
        {
            var assessment = new SleepAssessment(2);

            // A batch that is not 50 samples is dropped and the last result comes back with an error.
            SleepParameter p = assessment.Get_Sleep_Stage(Bed(70, 14).Take(49).ToList());
            Assert.Equal(("基础数据有误", 4), (p.ErrMessage, p.Sleep_Stages));

            // A report without stages is returned untouched.
            Assert.Null(assessment.Get_Bed_SleepReport(new MattressReportBase { period_json = "[]" }, new List<double>()).period_json);

            // Under 10 minutes of sleep is too short for staging: the whole night stays awake.
            var stages = new List<int>();
            foreach (var batch in Repeat(80, 70, 14)) stages.Add(assessment.Get_Sleep_Stage(batch).Sleep_Stages);
            Assert.Equal(new[] { (4, 30), (2, 30), (1, 20) }, Runs(stages));
            var complex = Enumerable.Repeat(70.0, 80).ToList();
            MattressReportBase report = assessment.Get_Bed_SleepReport(Report(stages, complex, Enumerable.Repeat(14.0, 80).ToList()), complex);
            StatusData1 period = JsonConvert.DeserializeObject<List<StatusData1>>(report.period_json).Single();
            Assert.Equal((4, Clock(0), Clock(80)), (period.status, period.time[0], period.time[1]));

            // A composite series that ends before the night does, with a breath warn after its end:
            // the report is still written and keeps the warn.
            var withWarn = Report(stages, complex, Enumerable.Repeat(14.0, 80).ToList());
            withWarn.breath_warn = JsonConvert.SerializeObject(new[] { new StatusData1 { status = 1, time = new List<TimeSpan> { Clock(60), Clock(62) } } });
            report = new SleepAssessment(2).Get_Bed_SleepReport(withWarn, complex.Take(40).ToList());
            Assert.NotNull(report.period_json);
            Assert.Single(JsonConvert.DeserializeObject<List<StatusData1>>(report.breath_warn));
        }
    }
}

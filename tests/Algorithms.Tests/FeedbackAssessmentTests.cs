using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BRARENEX.Sleep.Feedback.Upgrade;
using Newtonsoft.Json;
using Xunit;
using static BRARENEX.Sleep.Feedback.Upgrade.FeedbackParameter;

namespace Algorithms.Tests
{
    public class FeedbackAssessmentTests
    {
        // An audio catalogue: NMV packs B to E with serials 1 to 3, a warning clip and two start clips.
        static string AudioJson()
        {
            var audio = new List<Sleep_Audio>();
            foreach (var pack in new[] { "B", "C", "D", "E" })
            {
                audio.Add(new Sleep_Audio { audio_type = "NMV", audio_group = $"NMV_{pack}_1", serial_number = 1, duration = 60, audio_name = $"nmv{pack}1a.mp3|nmv{pack}1b.mp3" });
                audio.Add(new Sleep_Audio { audio_type = "NMV", audio_group = $"NMV_{pack}_1", serial_number = 2, duration = 30, audio_name = $"nmv{pack}2.mp3" });
                audio.Add(new Sleep_Audio { audio_type = "NMV", audio_group = $"NMV_{pack}_1", serial_number = 3, duration = 20, audio_name = $"nmv{pack}3.mp3|relax" });
            }
            audio.Add(new Sleep_Audio { audio_type = "VA", audio_group = "VA", serial_number = 1, duration = 8, audio_name = "va.mp3" });
            foreach (var level in new[] { "H", "L", "N" })
                audio.Add(new Sleep_Audio { audio_type = "SSA", audio_group = "SSA_A_1_" + level, serial_number = 1, duration = 4, audio_name = "ssa" + level + ".mp3" });
            return JsonConvert.SerializeObject(audio);
        }

        static UserInfo User() => new UserInfo { Sex = 1, Age = 35, Weight = 70 };

        [Fact]
        public void PlanModeSchedulesThePackAndAnnouncesIt()
        {
            var announced = new List<string>();
            var assessment = new FeedbackAssessment(User(), AudioJson(), new List<SleepSummaryData>(),
                new SleepSummaryData { start_time = DateTime.Today.AddHours(12) }, true, false, (int)Device_Type.D3S);
            assessment.Mode_Displays_Event += text => { lock (announced) announced.Add(text); };
            try
            {
                var plan = assessment.Initialization();

                Assert.NotNull(plan);
                var nmv = plan.AudioPlans.Where(p => p.AudioTrack == 2).ToList();
                Assert.Equal(2, nmv.Count);
                Assert.Equal(60, nmv[1].PlanSeconds - nmv[0].PlanSeconds);
                Assert.Contains(plan.AudioPlans, p => p.AudioTrack == 5 && p.FileNameWithExtension == "va.mp3" && p.PlanSeconds == 5);
                Assert.Contains(plan.AudioPlans, p => p.AudioTrack == 3 && p.FileNameWithExtension.StartsWith("nmv"));
                Assert.DoesNotContain(plan.AudioPlans, p => p.FileNameWithExtension.StartsWith("ssa"));

                // The schedule thread announces the first mode text at second 0.
                var deadline = DateTime.Now.AddSeconds(5);
                while (DateTime.Now < deadline && !announced.Any(a => a.Length > 0)) Thread.Sleep(50);
                lock (announced) Assert.Contains(announced, a => a.Length > 0);
            }
            finally
            {
                assessment.Dispose();
            }
        }

        [Fact]
        public void BedtimeClipNeedsHistoryAndAnEveningStart()
        {
            var history = new List<SleepSummaryData> { new SleepSummaryData { start_time = DateTime.Today.AddDays(-1).AddHours(22), end_time = DateTime.Today.AddHours(6), sleep_hour = 8 } };
            var evening = new FeedbackAssessment(User(), AudioJson(), history,
                new SleepSummaryData { start_time = DateTime.Today.AddHours(22) }, false, false, (int)Device_Type.P1);
            var plan = evening.Initialization();
            Assert.NotNull(plan);
            var clip = Assert.Single(plan.AudioPlans);
            Assert.Equal(5, clip.AudioTrack);
            Assert.StartsWith("ssa", clip.FileNameWithExtension);

            var noon = new FeedbackAssessment(User(), AudioJson(), history,
                new SleepSummaryData { start_time = DateTime.Today.AddHours(12) }, false, false, (int)Device_Type.P1);
            Assert.Null(noon.Initialization());
        }
    }
}

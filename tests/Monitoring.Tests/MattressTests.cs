/*
 * Holds two mattress tests on the shared phone. The first runs a real-time session from recorded
 * samples and checks live rates, staging, the recorded input file and a second start on the same
 * controller; no report may be saved. The second feeds twelve minutes of per-second wifi-box
 * readings to the summary controller. It then checks the saved report, its bradycardia warning and
 * the copy the backend received.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DeviceStandIn;
using EvveVo.DAL;
using Newtonsoft.Json;
using SelreLix.Core.Services;
using SelreLix.Droid.Services;
using SolsaTor.Core.Controllers;
using SolsaTor.Core.Device;
using SolsaTor.EvveVo.Controller;
using SolsaTor.EvveVo.Controller.Mattress;
using SolsaTor.HC.EvveVo.Controller.Api;
using Xunit;

namespace Monitoring.Tests
{
    [Collection("Phone")]
    public class MattressTests
    {
        private readonly Phone _phone;

        public MattressTests(Phone phone) => _phone = phone;

        [Fact]
        public async Task RealTimeSession_ShowsHeartAndBreathRatesAsTheyCome_StagesTheNight_AndTurnsAwayANightTooShortToReport()
        {
            var mattress = new MattressDevice(Phone.Sample("mattress.csv")) { Loop = true, Interval = TimeSpan.FromMilliseconds(200) };
            mattress.Register();
            mattress.StartStreaming();
            // Binding removes any other device first, so the controller finds only this mattress.
            Phone.Bind(DeviceType.HCMattress, "MATTRESS0001", mattress);
            var dialogs = new Dialogs();
            // The sleep page sets the time left until the alarm.
            var controller = new RealTimeMattressEvveVoController(BluetoothService.Instance, KeepLiveService.Instance, MusicService.Instance, new PhoneAudioManager(), dialogs) { Duration = TimeSpan.FromHours(8) };
            try
            {
                Assert.Equal(ControllerErrorCode.Succeed, await controller.StartAsync());
                var model = controller.MindBodyViewModel.InnerModel;

                // Once both displayed values are positive, the raw rates are checked against the
                // ranges the samples fall in.
                await Phone.Until(() => model.HeartRateDisplay > 0 && model.BreathingDisplay > 0);
                Assert.InRange(model.HeartRate, 57, 62);
                Assert.InRange(model.Breathing, 13, 15);
                // The first calculation step (10 s) stages the night.
                await Phone.Until(() => model.Sleep_Stage != SleepStage.DeviceErr);

                Assert.Equal(ControllerErrorCode.Succeed, await controller.StopAsync());
                // The recorded readings keep their session position beside the receive time.
                var record = Directory.GetFiles(Path.Combine(FileSystemConstants.AppDataDirectory, "Cache"), "MattressInputData_*.txt", SearchOption.AllDirectories).OrderBy(File.GetLastWriteTimeUtc).Last();
                // Skip(1) passes over the header row. The second tab-separated column must parse
                // as a TimeSpan between zero and ten minutes.
                Assert.All(File.ReadAllLines(record).Skip(1), row => Assert.InRange(TimeSpan.Parse(row.Split('\t')[1]), TimeSpan.Zero, TimeSpan.FromMinutes(10)));

                // A second session on the same controller shows its readings afresh.
                Assert.Equal(ControllerErrorCode.Succeed, await controller.StartAsync());
                // The model is fetched again after the restart, and only the fresh one is waited
                // on.
                model = controller.MindBodyViewModel.InnerModel;
                await Phone.Until(() => model.HeartRateDisplay > 0);
                Assert.Equal(ControllerErrorCode.Succeed, await controller.StopAsync());
            }
            finally
            {
                mattress.StopStreaming();
                mattress.Unregister();
            }

            Assert.Contains(dialogs.Shown, d => d.Contains("不足10分钟"));
            Assert.Empty(await EvveVoDbContext.Instance.GetLatestReports(DateTime.Now.AddHours(-1)));
        }

        [Fact]
        public async Task NightFromTheWifiBox_EndsInASavedReportThatTheUploaderSends()
        {
            // Twelve minutes of the box's per-second readings from 22:00, the last one ending the
            // night; the heart slows to 45 in the second minute, and the sleeper lies still for the
            // first three.
            var start = DateTime.Now.Date.AddHours(-2);
            // Making 12 * 60 + 1 readings covers seconds 0 to 720, so the last one lands 12
            // minutes after start. heart_avg cycles 58 to 62, except for the 45s at i 60–119.
            // move_avg is 3 at i = 194, 291, 388 and so on.
            var readings = Enumerable.Range(0, 12 * 60 + 1).Select(i => new MatDiagnosisData
            {
                data_time = new DateTimeOffset(start.AddSeconds(i)).ToUnixTimeMilliseconds(),
                heart_avg = i >= 60 && i < 120 ? 45 : 58 + i % 5,
                breath_avg = 14,
                move_avg = i % 97 == 0 && i > 180 ? 3 : 0,
                i_e = 0.8,
            }).ToList();
            var controller = new SummaryMattressEvveVoController();

            await controller.StartCalcWifiDataAsync("AA:BB:CC:00:00:10", readings);

            // The window opens a minute before start, so the report beginning at 22:00 is
            // included.
            var report = Assert.Single(await EvveVoDbContext.Instance.GetLatestReports(start.AddMinutes(-1)));
            Assert.Equal(TimeSpan.FromMinutes(12), report.endTime - report.startTime);
            Assert.True(report.CalculateDataCompleted);
            Assert.True(report.ReportId > 0);
            Assert.InRange(report.heartAvg, 58, 62);
            // The slow minute is kept as a bradycardia warning at the clock times it happened.
            var slow = Assert.Single(JsonConvert.DeserializeObject<List<HeartWarnStatusData>>(report.heartWarn));
            Assert.Equal(2, slow.status);
            Assert.Equal(new[] { new TimeSpan(22, 1, 0), new TimeSpan(22, 2, 0) }, slow.time);
            // Matching the backend record by ReportId shows the uploader sent this report with its
            // MAC address as mattressId.
            var sent = _phone.BackendState().GetProperty("reports").EnumerateArray()
                .Single(r => r.GetProperty("id").GetInt64() == report.ReportId);
            Assert.Equal("mattress", sent.GetProperty("kind").GetString());
            Assert.Equal("AA:BB:CC:00:00:10", sent.GetProperty("data").GetProperty("mattressId").GetString());
        }
    }
}

/*
 * Runs a real-time bracelet session on the shared phone and checks its live oxygen, heart rate and
 * power level. It then checks the single report saved locally and sent to the backend, and the
 * dialog refusing a sleep report for so short a night.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DeviceStandIn;
using SelreLix.Droid.Services;
using SolsaTor.Core.Controllers;
using SolsaTor.Core.Device;
using SolsaTor.EvveVo.Controller.Bracelet;
using SolsaTor.HC.CYRALIN.Common.DAL;
using Xunit;

namespace Monitoring.Tests
{
    [Collection("Phone")]
    public class BraceletTests
    {
        private readonly Phone _phone;

        public BraceletTests(Phone phone) => _phone = phone;

        [Fact]
        public async Task RealTimeSession_ShowsHeartRateAndOxygenAsTheyCome_AndUploadsItsSummaryReport()
        {
            // Loop keeps the recorded band samples repeating for as long as the session runs.
            var band = new BandDevice(Phone.Sample("band.csv")) { Loop = true };
            band.Register();
            band.StartStreaming();
            Phone.Bind(DeviceType.Bracelet, "BAND0002", band);
            var dialogs = new Dialogs();
            var controller = new RealTimeBraceletEvveVoController(BluetoothService.Instance, KeepLiveService.Instance, MusicService.Instance, new PhoneAudioManager(), dialogs) { Duration = TimeSpan.FromHours(8) };
            // The start is taken a second early, so a report starting in the same second still
            // passes the r.startTime >= start filter below.
            var start = DateTime.Now.AddSeconds(-1);
            try
            {
                Assert.Equal(ControllerErrorCode.Succeed, await controller.StartAsync());
                var model = controller.MindBodyViewModel.InnerModel;

                await Phone.Until(() => model.Oxygen > 0 && model.HeartRateDisplay > 0);
                Assert.InRange(model.Oxygen, 97, 98);
                // Beats 952-1071 ms apart: about 56 to 63 a minute.
                Assert.InRange(model.HeartRate, 55, 64);
                Assert.Equal(PowerLevel.Low, model.PowerLevel);

                Assert.Equal(ControllerErrorCode.Succeed, await controller.StopAsync());
            }
            finally
            {
                band.StopStreaming();
                band.Unregister();
            }

            // Assert.Single requires exactly one bracelet report saved since start. The report's
            // ReportId must be above zero, and the backend's state file must list that id with
            // kind "bracelet".
            var report = Assert.Single(await BraceletReportDbContext.Instance.GetEntitiesAsync<BraceletReport>(r => r.startTime >= start));
            Assert.Equal("BAND0002", report.braceletId);
            Assert.True(report.ReportId > 0);
            Assert.Contains(_phone.BackendState().GetProperty("reports").EnumerateArray(),
                r => r.GetProperty("id").GetInt64() == report.ReportId && r.GetProperty("kind").GetString() == "bracelet");
            // The night's sleep report needs ten minutes; this one is turned away.
            Assert.Contains(dialogs.Shown, d => d.Contains("不足10分钟"));
        }
    }
}

/*
 * Checks how the mattress data path behaves when the Bluetooth link drops, and how the real-time
 * view model fills its calculation steps. A controller's producer must report closing and clear
 * the readings. It must then reconnect when the device streams again and disconnect on stop. A
 * producer with AutoReconnect off must stay stopped. The view model must pad every second with the
 * latest packet and leave a step without data empty.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BRARENEX.Device.Mattress.Codec;
using DeviceStandIn;
using SelreLix.Core.IO;
using SelreLix.Droid.Services;
using SelreLix.IO.Xamarin.BLE;
using SelreLix.MindBody.Core;
using SolsaTor.Core.Controllers;
using SolsaTor.Core.Device;
using SolsaTor.EvveVo.Controller.Mattress;
using Xunit;

namespace Monitoring.Tests
{
    [Collection("Phone")]
    public class RuleTests
    {
        /// <summary>
        /// Taking the fixture makes xUnit set up the phone before these tests.
        /// </summary>
        public RuleTests(Phone phone)
        {
        }

        [Fact]
        public async Task LinkDroppedDuringASession_ShowsNoReadingUntilTheProducerReconnects_AndStoppingEndsTheLink()
        {
            var mattress = new MattressDevice(Phone.Sample("mattress.csv")) { Loop = true, Interval = TimeSpan.FromMilliseconds(200) };
            mattress.Register();
            mattress.StartStreaming();
            Phone.Bind(DeviceType.HCMattress, "MATTRESS0004", mattress);
            var controller = new RealTimeMattressEvveVoController(BluetoothService.Instance, KeepLiveService.Instance, MusicService.Instance, new PhoneAudioManager(), new Dialogs()) { Duration = TimeSpan.FromHours(8) };
            try
            {
                Assert.Equal(ControllerErrorCode.Succeed, await controller.StartAsync());
                var model = controller.MindBodyViewModel.InnerModel;
                await Phone.Until(() => model.HeartRateDisplay > 0);

                int closed = 0;
                // Subscribed only after the first reading, so only the drop is counted.
                controller.DataProducer.Closed += (s, e) => closed++;
                // The link drops between two samples: those already sent have been taken in.
                mattress.StopStreaming();
                await Task.Delay(500);
                mattress.Disconnect();
                await Phone.Until(() => closed == 1);
                // After the drop the model shows -1, not the last value received.
                Assert.Equal(-1, model.HeartRate);
                Assert.Equal(-1, model.BreathingDisplay);

                mattress.StartStreaming();
                // The wait needs both the Opened state and a fresh reading, showing the producer
                // reconnected by itself.
                await Phone.Until(() => controller.DataProducer.State == DataProducerState.Opened && model.HeartRateDisplay > 0);
                Assert.True(mattress.IsConnected);

                Assert.Equal(ControllerErrorCode.Succeed, await controller.StopAsync());
                // Stopping the controller also ends the link, so the device reports itself
                // disconnected.
                Assert.False(mattress.IsConnected);
            }
            finally
            {
                mattress.StopStreaming();
                mattress.Unregister();
            }
        }

        [Fact]
        public async Task DataProducer_WithoutAutoReconnect_StaysClosedWhenTheDeviceDropsTheLink()
        {
            // A separate address and name keep this device apart from the bound mattress.
            var mattress = new MattressDevice(Phone.Sample("mattress.csv"), "C8:47:8C:00:00:05", "HCESHMB-0005") { Loop = true, Interval = TimeSpan.FromMilliseconds(100) };
            mattress.Register();
            mattress.StartStreaming();
            // As the firmware upgrader makes it, so that a restarting device is not reconnected.
            var producer = new BLEDataProducer(Phone.EndPoint(mattress), new DataDecoder(), null) { AutoReconnect = false };
            try
            {
                int received = 0;
                producer.DataReceived += (s, e) => received++;
                Assert.True(await producer.Open());
                await Phone.Until(() => received > 0);

                mattress.Disconnect();
                await Phone.Until(() => producer.State == DataProducerState.Stopped);
                // The extra 1.5 s gives any reconnect attempt time to change the state before it
                // is checked again.
                await Task.Delay(1500);

                Assert.Equal(DataProducerState.Stopped, producer.State);
                Assert.False(mattress.IsConnected);
            }
            finally
            {
                await producer.Close();
                mattress.StopStreaming();
                mattress.Unregister();
            }
        }

        [Fact]
        public void MattressBuffer_FillsEachSecondWithTheLatestPacket_AndAStepWithoutDataIsDisconnected()
        {
            var clock = new DefaultProcessController(1000, TimeSpan.FromMinutes(1), 10000, DateTime.Now);
            var viewModel = new RealTimeMattressEvveVoViewModel(clock);
            // The test drives the position callbacks by hand, so the clock's own timing plays no
            // part.
            viewModel.Start();

            // Both packets arrive before the first second is filled.
            viewModel.AddData(new MattressInputData { HeartRate = 61, Breathing = 15 });
            viewModel.AddData(new MattressInputData { HeartRate = 60, Breathing = 14 });
            for (int second = 1; second <= 10; second++) viewModel.OnPositionUpdated(TimeSpan.FromSeconds(second));
            viewModel.OnCalcPositionUpdated(TimeSpan.FromSeconds(10));

            var step = viewModel.GetSleepData();
            // Ten seconds give 50 entries, five per second. Entry 0 holds the first packet's 61,
            // and every later entry holds the latest packet's 60.
            Assert.Equal(50, step.Count);
            Assert.Equal(61, step[0].BedData.BedHr);
            Assert.All(step.Skip(1), d => Assert.Equal(60, d.BedData.BedHr));

            // After ConsumeDataForCalc, seconds 11–20 bring no packet and the last one is not
            // carried over. The step still has 50 entries, but every BedData is null.
            viewModel.ConsumeDataForCalc();
            for (int second = 11; second <= 20; second++) viewModel.OnPositionUpdated(TimeSpan.FromSeconds(second));
            viewModel.OnCalcPositionUpdated(TimeSpan.FromSeconds(20));

            Assert.Equal(50, viewModel.GetSleepData().Count);
            Assert.All(viewModel.GetSleepData(), d => Assert.Null(d.BedData));
        }
    }
}

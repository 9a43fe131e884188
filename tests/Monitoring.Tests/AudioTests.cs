/*
 * Checks the audio side of sessions on the shared phone. A mattress session with audio on must
 * download its plan into the audio folder, play it and feed the night to the assessment, then
 * release its players. A sleep scheme fetched from the backend must play exactly its two tracks.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BRARENEX.Plugin.Audio.Solution;
using DeviceStandIn;
using SelreLix.Droid.Services;
using SolsaTor.Core.Audio;
using SolsaTor.Core.Controllers;
using SolsaTor.Core.Device;
using SolsaTor.Core.Scheme;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SolsaTor.EvveVo.Controller.Mattress;
using Xunit;

namespace Monitoring.Tests
{
    [Collection("Phone")]
    public class AudioTests
    {
        private readonly Phone _phone;

        /// <summary>
        /// Taking the fixture in the constructor makes xUnit create the Phone before the first test
        /// of the collection.
        /// </summary>
        public AudioTests(Phone phone) => _phone = phone;

        [Fact]
        public async Task FeedbackAssessment_DuringAMattressSession_PlaysItsPlanAndFollowsTheNight()
        {
            var mattress = new MattressDevice(Phone.Sample("mattress.csv")) { Loop = true, Interval = TimeSpan.FromMilliseconds(200) };
            mattress.Register();
            mattress.StartStreaming();
            // Bind removes every other device first, so the controller connects to this mattress
            // and not to one left by an earlier test.
            Phone.Bind(DeviceType.HCMattress, "MATTRESS0003", mattress);
            var audio = new PhoneAudioManager();
            var controller = new RealTimeMattressEvveVoController(BluetoothService.Instance, KeepLiveService.Instance, MusicService.Instance, audio, new Dialogs())
            {
                Duration = TimeSpan.FromHours(8),
                IsAudioEnabled = true,
            };
            // The finally stops and unregisters the device even when an assertion fails, so later
            // tests do not meet it still streaming.
            try
            {
                Assert.Equal(ControllerErrorCode.Succeed, await controller.StartAsync());

                // The plan made from the backend's audio catalogue is downloaded, under the secret
                // mode's names, and plays.
                await Phone.Until(() => audio.Playing().Count > 0);
                Assert.All(audio.Playing(), p => Assert.Equal(Phone.AudioDirectory, Path.GetDirectoryName(p.FilePath)));
                Assert.All(audio.Playing(), p => Assert.EndsWith(AudioManagerBase.SEC_SUFFIX, p.FilePath));
                // Each stage of the night goes to the assessment, which answers with what to show.
                await Phone.Until(() => controller.ProcessController.CalcPosition >= TimeSpan.FromSeconds(10));
                // ScreenDisplays stays null until the assessment has answered; waiting for the 10
                // s calculation position first gives it a step to assess.
                await Phone.Until(() => controller.MindBodyViewModel.InnerModel.ScreenDisplays != null);

                // Players can still be playing when StopAsync returns, so the check after the
                // finally polls for up to 5 s.
                Assert.Equal(ControllerErrorCode.Succeed, await controller.StopAsync());
            }
            finally
            {
                mattress.StopStreaming();
                mattress.Unregister();
            }
            // A night too short to assess releases the players (fading the looping tracks out).
            await Phone.Until(() => audio.Playing().Count == 0, 5);
        }

        [Fact]
        public async Task SleepScheme_ItsAudioPlanIsDownloadedAndPlayed()
        {
            var scheme = await SchemeAPI.Instance.GetSleepScheme(AudioSchemeMode.YJSM, UserController.Instance.UserUUID);
            Assert.Equal(ErrorCode.Success, scheme.Code);
            var audio = new PhoneAudioManager();
            // The scheme's time is multiplied by 60 before it reaches the player, so a time of 30
            // gives 1800.
            var player = new SchemePlayer(new Dialogs(), audio, RestAPIHelper.URI_HTTP, scheme.Response.time * 60, scheme.Response.scheme);

            // Playing is read straight after StartAsync without polling, so both tracks must
            // already be playing when it returns.
            Assert.Equal(ControllerErrorCode.Succeed, await player.StartAsync());

            var playing = audio.Playing();
            // The rain track loops at volume 0.6, compared within 1e-9 because it is a double. The
            // guide track plays once.
            Assert.Equal(2, playing.Count);
            Assert.Contains(playing, p => p.FilePath.EndsWith("/rain.mp3_sec") && p.Loop && Math.Abs(p.Volume - 0.6) < 1e-9);
            Assert.Contains(playing, p => p.FilePath.EndsWith("/guide.mp3_sec") && !p.Loop);

            Assert.Equal(ControllerErrorCode.Succeed, await player.StopAsync());
            await Phone.Until(() => audio.Playing().Count == 0);
        }
    }
}

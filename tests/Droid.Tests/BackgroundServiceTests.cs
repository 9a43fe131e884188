/*
 * Drives the Android services that keep the app working on the shared Phone host: music playback
 * in a foreground service, a keep-alive foreground service and an alarm receiver. Each test starts
 * a service and checks the notification it posts under a fixed id: 10001 for music, 10000 for
 * keep-alive and 3 for the alarm. It then stops the service and checks that the notification is
 * gone and that OnDestroy ran. The nested subclasses give the abstract service bases the host's
 * small icon and record destruction in a static flag. FilePlayer and OtherApp stand in for the
 * audio source and for a competing app.
 */
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Media;
using SelreLix.Core.Audio;
using SelreLix.Droid.Services;
using Xunit;

namespace Droid.Tests
{
    public class BackgroundServiceTests
    {
        [Fact]
        public async Task MusicService_KeepsAFilePlayingInTheForeground_PausesWhileAnotherAppHasTheSpeaker_AndStops()
        {
            var activity = Phone.Activity;
            var file = Path.Combine(activity.FilesDir.AbsolutePath, "rain.wav");
            File.WriteAllBytes(file, new byte[2048]);
            var player = new FilePlayer(file);
            var music = MusicService.CreateInstance(typeof(MusicForegroundService));

            // Playback starts before the service does, so the service receives a player that is
            // already playing.
            await player.PlayAudioAsync();
            await music.StartAsync("助眠音乐", "正在播放", player, null);
            Assert.Equal("助眠音乐", Phone.Notifications.ActiveNotifications[10001].Title);

            var audio = (AudioManager)activity.GetSystemService(Context.AudioService);
            // Another listener takes lasting focus (AudioFocus.Gain). The service must react to
            // this by pausing the player, which the next line checks.
            audio.RequestAudioFocus(new OtherApp(), Android.Media.Stream.Music, AudioFocus.Gain);
            Assert.False(player.Player.IsPlaying);

            // Resume is called by hand, and it must restart the paused player even though the
            // other listener still holds focus.
            music.Resume();
            Assert.True(player.Player.IsPlaying);

            // The service is stopped before the player is disposed. The notification and the
            // destroyed flag are checked only afterwards.
            music.Stop();
            player.Dispose();
            Assert.False(Phone.Notifications.ActiveNotifications.ContainsKey(10001));
            Assert.True(MusicForegroundService.Destroyed);
        }

        [Fact]
        public async Task KeepLiveService_AsksToSkipBatteryOptimisation_RunsInTheForeground_AndStops()
        {
            var activity = Phone.Activity;
            var keepLive = KeepLiveService.CreateInstance(typeof(KeepLiveForegroundService));
            // Set before StartAsync because it becomes the notification title checked below.
            keepLive.Title = "睡眠监测中";

            await keepLive.StartAsync();

            var power = (Android.OS.PowerManager)activity.GetSystemService(Context.PowerService);
            // Checks that StartAsync's request to skip battery optimisation took effect for this
            // package.
            Assert.True(power.IsIgnoringBatteryOptimizations(activity.PackageName));
            Assert.Equal("睡眠监测中", Phone.Notifications.ActiveNotifications[10000].Title);

            keepLive.Stop();
            Assert.False(Phone.Notifications.ActiveNotifications.ContainsKey(10000));
            Assert.True(KeepLiveForegroundService.Destroyed);
        }

        [Fact]
        public void AlarmService_WithNoIconSet_PostsTheAlarmNotification_WhenTheAlarmFires()
        {
            var activity = Phone.Activity;
            var alarm = new Alarm();
            var fired = false;
            alarm.AlarmReceived += (s, e) => fired = true;
            // The 60-second timer is not waited out. OnReceive is called directly with the timer
            // action intent, standing in for the alarm firing.
            alarm.SetAlarmTimer(60_000, "起床", "闹钟时间到");

            // Record.Exception returns null when the lambda throws nothing, so this checks that
            // OnReceive copes with no icon having been set.
            Assert.Null(Record.Exception(() => alarm.OnReceive(activity, new Intent(AlarmService.TIMER_ACTION))));
            // Cancelled straight away so that no timer is left pending after the test.
            alarm.CancelAlarmTimer();

            Assert.True(fired);
            Assert.Equal("起床", Phone.Notifications.ActiveNotifications[3].Title);
        }

        /// <summary>The head's foreground services: only the icon is theirs.</summary>
        public class MusicForegroundService : MusicForegroundServiceBase
        {
            /// <summary>
            /// Static so that the test can read it after the framework has destroyed the instance.
            /// It is set only after base.OnDestroy returns.
            /// </summary>
            public static bool Destroyed;
            public override int Icon => Phone.SmallIcon;
            public override void OnDestroy()
            {
                base.OnDestroy();
                Destroyed = true;
            }
        }

        public class KeepLiveForegroundService : KeepLiveForegroundServiceBase
        {
            public static bool Destroyed;
            public override int Icon => Phone.SmallIcon;
            public override void OnDestroy()
            {
                base.OnDestroy();
                Destroyed = true;
            }
        }

        /// <summary>The head's alarm receiver, with no icon set.</summary>
        sealed class Alarm : AlarmService { }

        /// <summary>Plays one local file with the phone's media player.</summary>
        sealed class FilePlayer : IAudioController
        {
            /// <summary>
            /// Public so that the tests can check IsPlaying directly.
            /// </summary>
            public readonly MediaPlayer Player = new MediaPlayer();
            private readonly string _file;

            public FilePlayer(string file) { _file = file; }

            public void Init(string directoryUri) { }
            public Task<string> DownloadAudioAsync(string audioPlans) => Task.FromResult(string.Empty);

            /// <summary>
            /// Prepare is the synchronous one, so the player is ready before Start. The method
            /// returns an already completed task holding an empty string.
            /// </summary>
            public Task<string> PlayAudioAsync()
            {
                Player.SetDataSource(_file);
                Player.Prepare();
                Player.Start();
                return Task.FromResult(string.Empty);
            }

            public void Pause() => Player.Pause();
            public void ResumePlay() => Player.Start();

            public void Dispose()
            {
                Player.Stop();
                Player.Release();
            }
        }

        /// <summary>
        /// Derives from Java.Lang.Object so that the audio manager can take it as a listener. It
        /// ignores focus changes, because its only job is to take focus away.
        /// </summary>
        sealed class OtherApp : Java.Lang.Object, AudioManager.IOnAudioFocusChangeListener
        {
            public void OnAudioFocusChange(AudioFocus focusChange) { }
        }
    }
}

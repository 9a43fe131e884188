/*
 * Runs music playback for the app and keeps it alive in the background through a single shared
 * instance. StartAsync stores the notification text and controllers, then takes the battery
 * exemption and wake lock from the base class. It then starts and binds the foreground service,
 * and requests audio focus. Focus changes are passed to MyAudioFocusChangeListener, which pauses
 * or resumes the audio controller. Stop undoes these steps: it releases the wake lock, stops and
 * unbinds the service, and gives up focus.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Media;
using Android.OS;
using SelreLix.Core.Audio;
using SelreLix.Core.Services;
using SelreLix.MindBody.Core;
using SelreLix.Xamarin;
using Xamarin.Essentials;

namespace SelreLix.Droid.Services
{
    public class MusicService : KeepLiveServiceBase, IMusicService
    {
        private MusicServiceConnection _musicServiceConnection;
        private AudioFocusRequestClass _audioFocusRequest;
        private MyAudioFocusChangeListener _audioFocusChangeListener;

        public IAudioController AudioController { get; set; }
        public DefaultProcessController ProcessController { get; set; }


        private static MusicService _instance;

        public static MusicService Instance => _instance;

        /// <summary>
        /// Only the first call's service type is used; later calls return the existing instance and
        /// ignore their argument.
        /// </summary>
        public static MusicService CreateInstance(System.Type foregroundServiceType)
        {
            if (_instance != null) return _instance;
            _instance = new MusicService(foregroundServiceType);
            return _instance;
        }

        /// <summary>
        /// The value is copied into the focus listener when focus is requested. A change made later
        /// takes effect only after focus is requested again.
        /// </summary>
        public bool ShouldTimerPause { get; set; } = false;

        protected MusicService(System.Type type) : base(type)
        {
        }

        public async Task StartAsync(string title,string content,IAudioController audioController, DefaultProcessController defaultProcessController)
        {
            // These values are stored before the service is bound, because MusicServiceConnection
            // reads Title, Content and ProcessController when the connection completes.
            Title = title;
            Content = content;
            AudioController = audioController;
            ProcessController = defaultProcessController;
            await StartInnerAsync();
            var activity = Platform.CurrentActivity;
            // A non-null connection means the service is already started and bound, so a repeated
            // StartAsync skips starting it again but still stores the new values.
            if (_musicServiceConnection == null)
            {
                _musicServiceConnection = new MusicServiceConnection(this);
                Android.Content.Intent intent = new Android.Content.Intent(activity, _foregroundServiceType);
                if (Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
                {
                    activity.StartForegroundService(intent);
                }
                else
                {
                    activity.StartService(intent);
                }
                // Starting the service keeps it alive on its own, and binding returns the
                // MusicBinder through which the foreground notification is posted.
                activity.BindService(intent, _musicServiceConnection, Android.Content.Bind.AutoCreate);
            }

            RequestAudioFocus();
        }

        private void RequestAudioFocus()
        {
            // A focus listener that already exists means focus was already requested;
            // AbandonAudioFocus clears it so focus can be requested again.
            if (_audioFocusChangeListener != null) return;
            var activity = Platform.CurrentActivity;
            var audioManager = (AudioManager)activity.GetSystemService(Android.Content.Context.AudioService);
            _audioFocusChangeListener = new MyAudioFocusChangeListener();
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                if (_audioFocusRequest != null) return;
                _audioFocusRequest = new AudioFocusRequestClass.Builder(AudioFocus.Gain)
                    .SetAudioAttributes(new Android.Media.AudioAttributes.Builder()
                        .SetUsage(Android.Media.AudioUsageKind.Media)
                        .SetContentType(Android.Media.AudioContentType.Music)
                        .Build())
                    .SetAcceptsDelayedFocusGain(true)
                    .SetOnAudioFocusChangeListener(_audioFocusChangeListener)
                    .Build();
                // The listener receives the controllers and the current ShouldTimerPause value
                // before focus is requested, so a callback that fires at once can act on them.
                _audioFocusChangeListener.Set(audioManager, _audioFocusRequest, this.AudioController,this.ShouldTimerPause,this.ProcessController);
                var request = audioManager.RequestAudioFocus(_audioFocusRequest);
                // Only a failed request leaves CurrentAudioFocus at its default, and Resume treats
                // that as focus not held.
                if (request != AudioFocusRequest.Failed)
                    _audioFocusChangeListener.CurrentAudioFocus = AudioFocus.Gain;
            }
            else
            {
                // Before Android 8 no request object exists, so the listener itself is registered
                // for the music stream.
                _audioFocusChangeListener.Set(audioManager, _audioFocusRequest, this.AudioController,this.ShouldTimerPause,this.ProcessController);
                var request = audioManager.RequestAudioFocus(_audioFocusChangeListener, Stream.Music, AudioFocus.Gain);
                if (request != AudioFocusRequest.Failed)
                    _audioFocusChangeListener.CurrentAudioFocus = AudioFocus.Gain;
            }
        }

        private void AbandonAudioFocus()
        {
            if (_audioFocusChangeListener == null) return;
            var activity = Platform.CurrentActivity;
            var audioManager = (AudioManager)activity.GetSystemService(Android.Content.Context.AudioService);

            if (Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
            {
                if (_audioFocusRequest != null)
                {
                    audioManager.AbandonAudioFocusRequest(_audioFocusRequest);
                    _audioFocusRequest = null;
                }
            }
            else
                audioManager.AbandonAudioFocus(_audioFocusChangeListener);
            // The listener is released and cleared so the next RequestAudioFocus builds a new one.
            _audioFocusChangeListener.Dispose();
            _audioFocusChangeListener = null;
        }

        public void Resume()
        {
            if (_audioFocusChangeListener != null)
            {
                // Nothing happens while focus is held. Otherwise focus is given up and requested
                // again before playback and, if ShouldTimerPause is set, the timer resume.
                if (_audioFocusChangeListener.CurrentAudioFocus != AudioFocus.Gain)
                {
                    AbandonAudioFocus();
                    RequestAudioFocus();
                    this.AudioController.ResumePlay();
                    if(this.ShouldTimerPause)
                        this.ProcessController.Resume();
                }
            }
        }

        public void Stop()
        {
            // The wake lock is released first. The service is then stopped and unbound only if
            // this instance had bound it, and focus is given up last.
            this.StopInner();
            var activity = Platform.CurrentActivity;
            if (_musicServiceConnection != null)
            {
                activity.StopService(new Android.Content.Intent(activity, _foregroundServiceType));
                activity.UnbindService(_musicServiceConnection);
                _musicServiceConnection = null;
            }

            this.AbandonAudioFocus();
        }
    }
}

/*
 * Reacts to Android audio focus changes by pausing or resuming the audio controller. When the
 * stored flag is set, it also pauses or resumes the process controller. MusicService calls Set
 * before requesting focus and reads CurrentAudioFocus afterwards to decide whether focus has to be
 * requested again.
 */
using Android.Media;
using SelreLix.Core.Audio;
using SelreLix.Core.Services;
using SelreLix.MindBody.Core;

namespace SelreLix.Droid.Services
{
    class MyAudioFocusChangeListener : Java.Lang.Object, AudioManager.IOnAudioFocusChangeListener
    {
        internal AudioFocus CurrentAudioFocus { get; set; }

        private AudioManager _audioManager;
        private AudioFocusRequestClass _audioFocusRequest;
        private IAudioController _audioController;
        private bool _shouldTimerPause;
        private DefaultProcessController _processController;

        /// <summary>
        /// The bool is stored as a copy, so later changes to MusicService.ShouldTimerPause do not
        /// reach an existing listener.
        /// </summary>
        public void Set(AudioManager audioManager, AudioFocusRequestClass audioFocusRequest, IAudioController audioController,bool shouldTimerPause, DefaultProcessController defaultProcessController)
        {
            _audioManager = audioManager;
            _audioFocusRequest = audioFocusRequest;
            _audioController = audioController;
            _shouldTimerPause = shouldTimerPause;
            _processController = defaultProcessController;
        }

        public void OnAudioFocusChange([Android.Runtime.GeneratedEnum] AudioFocus focusChange)
        {
            switch (focusChange)
            {
                case AudioFocus.Gain:
                    {
                        _audioController?.ResumePlay();
                        // The process controller is used only when the flag is set; the audio
                        // controller may be null and is skipped then.
                        if(_shouldTimerPause)
                            _processController.Resume();
                    }
                    break;
                case AudioFocus.Loss:
                    {
                        _audioController?.Pause();
                        if(_shouldTimerPause)
                            _processController.Pause();
                    }
                    break;
                case AudioFocus.LossTransient:
                    {
                        _audioController?.Pause();
                        if(_shouldTimerPause)
                            _processController.Pause();
                    }
                    break;
                // A loss that only asks for ducking leaves playback unchanged.
                case AudioFocus.LossTransientCanDuck:
                    break;
            }

            // Every change is recorded, including ducking, so Resume re-requests focus after any
            // state other than Gain.
            CurrentAudioFocus = focusChange;
        }
    }
}

// Stand-in for Mono.Android's Android.Media: audio focus and a media player. This host has no
// sound output, so a player keeps Android's player states and its playing position by the clock.
using System;
using System.Diagnostics;
using Android.OS;
using Android.Runtime;

namespace Android.Media
{
    public enum AudioFocus
    {
        None = 0,
        Gain = 1,
        GainTransient = 2,
        GainTransientMayDuck = 3,
        GainTransientExclusive = 4,
        Loss = -1,
        LossTransient = -2,
        LossTransientCanDuck = -3,
    }

    public enum AudioFocusRequest
    {
        Failed = 0,
        Granted = 1,
        Delayed = 2,
    }

    public enum Stream
    {
        VoiceCall = 0,
        System = 1,
        Ring = 2,
        Music = 3,
        Alarm = 4,
        Notification = 5,
    }

    public enum AudioUsageKind
    {
        Unknown = 0,
        Media = 1,
        Alarm = 4,
        Notification = 5,
    }

    public enum AudioContentType
    {
        Unknown = 0,
        Speech = 1,
        Music = 2,
        Movie = 3,
        Sonification = 4,
    }

    public class AudioAttributes : Java.Lang.Object
    {
        private AudioAttributes() { }

        public AudioUsageKind Usage { get; private set; }
        public AudioContentType ContentType { get; private set; }

        public class Builder : Java.Lang.Object
        {
            private readonly AudioAttributes _attributes = new AudioAttributes();
            public Builder SetUsage([GeneratedEnum] AudioUsageKind usage) { _attributes.Usage = usage; return this; }
            public Builder SetContentType([GeneratedEnum] AudioContentType contentType) { _attributes.ContentType = contentType; return this; }
            public AudioAttributes Build() => _attributes;
        }
    }

    public class AudioFocusRequestClass : Java.Lang.Object
    {
        private AudioFocusRequestClass() { }

        public AudioFocus FocusGain { get; private set; }
        public AudioAttributes AudioAttributes { get; private set; }
        public bool AcceptsDelayedFocusGain { get; private set; }
        internal AudioManager.IOnAudioFocusChangeListener Listener { get; private set; }

        public class Builder : Java.Lang.Object
        {
            private readonly AudioFocusRequestClass _request = new AudioFocusRequestClass();
            public Builder([GeneratedEnum] AudioFocus focusGain) { _request.FocusGain = focusGain; }
            public Builder SetAudioAttributes(AudioAttributes attributes) { _request.AudioAttributes = attributes; return this; }
            public Builder SetAcceptsDelayedFocusGain(bool acceptsDelayedFocusGain) { _request.AcceptsDelayedFocusGain = acceptsDelayedFocusGain; return this; }
            public Builder SetOnAudioFocusChangeListener(AudioManager.IOnAudioFocusChangeListener listener) { _request.Listener = listener; return this; }
            /// <summary>
            /// Build never checks the listener here, but Android's AudioFocusRequest.Builder.build
            /// throws IllegalStateException when delayed focus gain is accepted without a
            /// focus-change listener.
            /// </summary>
            public AudioFocusRequestClass Build() => _request;
        }
    }

    /// <summary>
    /// Keeps who holds audio focus. A new holder takes it from the old one, which is told it lost
    /// it (for good, or for a while when the new request is transient), on the main thread.
    /// </summary>
    public class AudioManager : Java.Lang.Object
    {
        private IOnAudioFocusChangeListener _holder;

        internal AudioManager() { }

        public interface IOnAudioFocusChangeListener : IJavaObject
        {
            void OnAudioFocusChange([GeneratedEnum] AudioFocus focusChange);
        }

        /// <summary>
        /// Every request is granted at once here, while Android can answer Failed (during a phone
        /// call, for instance) or Delayed when delayed gain was accepted.
        /// </summary>
        public AudioFocusRequest RequestAudioFocus(AudioFocusRequestClass focusRequest) => Take(focusRequest.Listener, focusRequest.FocusGain);

        public AudioFocusRequest RequestAudioFocus(IOnAudioFocusChangeListener l, [GeneratedEnum] Stream streamType, [GeneratedEnum] AudioFocus durationHint) => Take(l, durationHint);

        public AudioFocusRequest AbandonAudioFocusRequest(AudioFocusRequestClass focusRequest) => Abandon(focusRequest.Listener);

        public AudioFocusRequest AbandonAudioFocus(IOnAudioFocusChangeListener l) => Abandon(l);

        private AudioFocusRequest Take(IOnAudioFocusChangeListener listener, AudioFocus gain)
        {
            IOnAudioFocusChangeListener previous;
            lock (this)
            {
                previous = _holder;
                _holder = listener;
            }
            if (previous != null && previous != listener)
            {
                var loss = gain == AudioFocus.Gain ? AudioFocus.Loss : gain == AudioFocus.GainTransientMayDuck ? AudioFocus.LossTransientCanDuck : AudioFocus.LossTransient;
                new Handler(Looper.MainLooper).Post(() => previous.OnAudioFocusChange(loss));
            }
            return AudioFocusRequest.Granted;
        }

        private AudioFocusRequest Abandon(IOnAudioFocusChangeListener listener)
        {
            // Abandoning only clears the holder. Android gives focus back to an app that lost it
            // for a while and tells it with Gain, which this stub never does.
            lock (this)
                if (_holder == listener) _holder = null;
            return AudioFocusRequest.Granted;
        }
    }

    /// <summary>
    /// Android's player states (idle, initialized, prepared, started, paused, stopped, end) over a
    /// file or URL; the position runs with the clock while started. Duration is not read from the
    /// file (-1, as for a stream whose length is unknown), so playback runs until paused or stopped.
    /// </summary>
    public class MediaPlayer : Java.Lang.Object
    {
        private enum PlayerState { Idle, Initialized, Prepared, Started, Paused, Stopped, End }

        private readonly Stopwatch _clock = new Stopwatch();
        private PlayerState _state = PlayerState.Idle;
        private long _offset;

        public event EventHandler Prepared;

        public string DataSource { get; private set; }
        public bool Looping { get; set; }
        public float LeftVolume { get; private set; } = 1f;
        public float RightVolume { get; private set; } = 1f;
        public bool IsPlaying => _state == PlayerState.Started;
        public int Duration => -1;
        public int CurrentPosition => (int)(_offset + _clock.ElapsedMilliseconds);

        public void SetDataSource(string path)
        {
            Require(nameof(SetDataSource), PlayerState.Idle);
            var remote = path != null && (path.StartsWith("http://") || path.StartsWith("https://"));
            if (!remote && !System.IO.File.Exists(path)) throw new Java.IO.IOException("setDataSource failed: " + path);
            DataSource = path;
            _state = PlayerState.Initialized;
        }

        public void Prepare()
        {
            Require(nameof(Prepare), PlayerState.Initialized, PlayerState.Stopped);
            _state = PlayerState.Prepared;
            _offset = 0;
            _clock.Reset();
        }

        public void PrepareAsync()
        {
            // Preparation is finished before this returns, so Start is accepted even before
            // Prepared is raised. On Android the player stays in the Preparing state until then,
            // and calling Start there is an error.
            Prepare();
            new Handler(Looper.MainLooper).Post(() => Prepared?.Invoke(this, EventArgs.Empty));
        }

        public void Start()
        {
            Require(nameof(Start), PlayerState.Prepared, PlayerState.Started, PlayerState.Paused);
            _state = PlayerState.Started;
            _clock.Start();
        }

        public void Pause()
        {
            Require(nameof(Pause), PlayerState.Started, PlayerState.Paused);
            _clock.Stop();
            _state = PlayerState.Paused;
        }

        public void Stop()
        {
            Require(nameof(Stop), PlayerState.Prepared, PlayerState.Started, PlayerState.Paused, PlayerState.Stopped);
            _clock.Stop();
            _state = PlayerState.Stopped;
        }

        public void SeekTo(int msec)
        {
            Require(nameof(SeekTo), PlayerState.Prepared, PlayerState.Started, PlayerState.Paused);
            _offset = Math.Max(0, msec);
            if (_clock.IsRunning) _clock.Restart(); else _clock.Reset();
        }

        public void SetVolume(float leftVolume, float rightVolume)
        {
            LeftVolume = leftVolume;
            RightVolume = rightVolume;
        }

        public void Reset()
        {
            _clock.Reset();
            _offset = 0;
            DataSource = null;
            _state = PlayerState.Idle;
        }

        public void Release()
        {
            _clock.Stop();
            _state = PlayerState.End;
        }

        private void Require(string call, params PlayerState[] allowed)
        {
            if (Array.IndexOf(allowed, _state) < 0) throw new Java.Lang.IllegalStateException($"{call} called in state {_state}");
        }
    }
}

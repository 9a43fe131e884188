using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BRARENEX.Plugin.Audio.Interface;
using BRARENEX.Plugin.Audio.Solution;
using SelreLix.Core.Mvvm;

namespace BRARENEX.Plugin.Audio.ViewModel
{
    /// <summary>
    /// One audio track of the manager: does this track's part of an audio plan on a media player,
    /// second by second from the moment the plans are given. Operations: 1 plays the file at the
    /// plan's volume, 2 stops the track, 3 sets the volume. A looping track repeats its file; a
    /// fading track lowers the old file for a second before another file replaces it, and its
    /// plans wait until the change is done.
    /// </summary>
    public class MediaPlayerViewModel : NotifyPropertyChanged
    {
        private const int FADE_STEPS = 10;
        private const int FADE_STEP_MILLISECONDS = 100;

        private readonly object _locker = new object();
        private readonly Func<IMediaPlayer> _createMediaPlayer;
        private readonly bool _fade;
        private readonly string _directoryPath;
        private IMediaPlayer _player;
        private List<AudioPlan> _plans = new List<AudioPlan>();
        private int _nextPlan;
        private int _second;
        private bool _disposed;
        private bool isChangingAudio;

        /// <param name="createMediaPlayer">Makes the platform's player for each file.</param>
        /// <param name="loop">The track repeats its file until told otherwise.</param>
        /// <param name="fade">A file change fades the old file out first.</param>
        /// <param name="directoryPath">Folder the plans' files were downloaded to.</param>
        public MediaPlayerViewModel(Func<IMediaPlayer> createMediaPlayer, bool loop, bool fade, string directoryPath)
        {
            _createMediaPlayer = createMediaPlayer ?? throw new ArgumentNullException(nameof(createMediaPlayer));
            Loop = loop;
            _fade = fade;
            _directoryPath = directoryPath;
        }

        public bool Loop { get; }

        /// <summary>
        /// True while one file fades out before the next starts.
        /// </summary>
        public bool IsChangingAudio
        {
            get => isChangingAudio;
            private set => SetProperty(ref isChangingAudio, value);
        }

        /// <summary>
        /// Replaces the track's plans; their seconds count from now, and those of second 0 are done
        /// at once.
        /// </summary>
        public void DoAudioPlans(List<AudioPlan> audioPlans)
        {
            lock (_locker)
            {
                _plans = audioPlans.OrderBy(p => p.PlanSeconds).ToList();
                _nextPlan = 0;
                _second = 0;
            }
            DoDuePlans();
        }

        /// <summary>
        /// Called once a second: does the plans that have come due.
        /// </summary>
        public void DoNextSecondAudioPlan()
        {
            lock (_locker)
            {
                _second++;
            }
            DoDuePlans();
        }

        public void Play()
        {
            _player?.Start();
        }

        public void Pause()
        {
            _player?.Pause();
        }

        public async Task DisposeAsync()
        {
            lock (_locker)
            {
                if (_disposed) return;
                _disposed = true;
            }
            if (_fade)
                await FadeOutAsync();
            ReleasePlayer();
        }

        private void DoDuePlans()
        {
            while (true)
            {
                AudioPlan plan;
                lock (_locker)
                {
                    if (_disposed || IsChangingAudio || _nextPlan >= _plans.Count || _plans[_nextPlan].PlanSeconds > _second)
                        return;
                    plan = _plans[_nextPlan++];
                }
                switch (plan.Operation)
                {
                    case 1:
                        PlayFile(Path.Combine(_directoryPath, plan.FileNameWithExtension), plan.Volume);
                        break;
                    case 2:
                        ReleasePlayer();
                        break;
                    case 3:
                        if (_player != null) _player.Volume = plan.Volume;
                        break;
                }
            }
        }

        private void PlayFile(string filePath, double volume)
        {
            if (_player != null && _player.FilePath == filePath)
            {
                _player.Volume = volume;
                _player.Start();
            }
            else if (_player != null && _fade)
            {
                IsChangingAudio = true;
                ChangeAudioAsync(filePath, volume);
            }
            else
            {
                ReleasePlayer();
                StartPlayer(filePath, volume);
            }
        }

        private async void ChangeAudioAsync(string filePath, double volume)
        {
            try
            {
                await FadeOutAsync();
                ReleasePlayer();
                if (!_disposed)
                    StartPlayer(filePath, volume);
            }
            finally
            {
                IsChangingAudio = false;
            }
            DoDuePlans();
        }

        private async Task FadeOutAsync()
        {
            var player = _player;
            if (player == null) return;
            double volume = player.Volume;
            for (int i = FADE_STEPS - 1; i >= 0; i--)
            {
                await Task.Delay(FADE_STEP_MILLISECONDS);
                player.Volume = volume * i / FADE_STEPS;
            }
        }

        private void StartPlayer(string filePath, double volume)
        {
            var player = _createMediaPlayer();
            player.Load(filePath);
            player.Loop = Loop;
            player.Volume = volume;
            player.Start();
            _player = player;
        }

        private void ReleasePlayer()
        {
            var player = _player;
            _player = null;
            player?.Release();
        }
    }
}

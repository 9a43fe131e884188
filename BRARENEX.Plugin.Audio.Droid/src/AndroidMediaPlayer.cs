using Android.Media;
using BRARENEX.Plugin.Audio.Interface;

namespace BRARENEX.Plugin.Audio.Droid
{
    /// <summary>One track's player over Android's MediaPlayer; the volume is set on both channels.</summary>
    public class AndroidMediaPlayer : IMediaPlayer
    {
        private readonly MediaPlayer _player = new MediaPlayer();
        private double _volume = 1;

        public string FilePath { get; set; }

        public double Volume
        {
            get => _volume;
            set
            {
                _volume = value;
                _player.SetVolume((float)value, (float)value);
            }
        }

        public bool Loop
        {
            get => _player.Looping;
            set => _player.Looping = value;
        }

        /// <summary>Prepares the file at once, so Start plays it without waiting.</summary>
        public void Load(string filePath)
        {
            FilePath = filePath;
            _player.SetDataSource(filePath);
            _player.Prepare();
        }

        public void Start() => _player.Start();

        public void Pause() => _player.Pause();

        public void Release()
        {
            _player.Stop();
            _player.Release();
        }
    }
}

/*
 * Defines a single-file player: load a path, then start, pause and release it, with volume and
 * looping settings.
 */
namespace BRARENEX.Plugin.Audio.Interface
{
    public interface IMediaPlayer
    {
        string FilePath { get; set; }
        double Volume { get; set; }
        bool Loop { get; set; }
        void Load(string filePath);
        void Start();
        void Pause();
        void Release();
    }
}

using System;
using System.Threading.Tasks;

namespace SelreLix.Core.Audio
{
    /// <summary>
    /// Downloads and plays an audio plan. The Task&lt;string&gt; methods return an empty string on
    /// success and the message to show otherwise. Dispose releases the player.
    /// </summary>
    public interface IAudioController : IDisposable
    {
        /// <summary>
        /// Sets the address the audio files are downloaded from.
        /// </summary>
        void Init(string directoryUri);

        /// <summary>
        /// Downloads the files of the plans given as JSON.
        /// </summary>
        Task<string> DownloadAudioAsync(string audioPlans);

        /// <summary>
        /// Plays the plans of the last download.
        /// </summary>
        Task<string> PlayAudioAsync();

        void Pause();

        void ResumePlay();
    }
}

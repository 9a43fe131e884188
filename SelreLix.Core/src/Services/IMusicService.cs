using System.Threading.Tasks;
using SelreLix.Core.Audio;
using SelreLix.MindBody.Core;

namespace SelreLix.Core.Services
{
    /// <summary>
    /// Keeps audio feedback playing in the background: a foreground service with a notification,
    /// and the audio focus, pausing and resuming the player (and the timer when asked) as focus
    /// moves.
    /// </summary>
    public interface IMusicService
    {
        /// <summary>
        /// Whether losing audio focus also pauses the process timer.
        /// </summary>
        bool ShouldTimerPause { get; set; }

        Task StartAsync(string title, string content, IAudioController audioController, DefaultProcessController defaultProcessController);

        /// <summary>
        /// Takes the audio focus back and resumes playback if the focus had been lost.
        /// </summary>
        void Resume();

        void Stop();
    }
}

/*
 * Defines a manager that downloads planned audio files into a directory, then plays them over
 * several tracks, with pause, resume and stop.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BRARENEX.Plugin.Audio.Enums;
using BRARENEX.Plugin.Audio.Solution;
using SelreLix.Core;

namespace BRARENEX.Plugin.Audio.Interface
{
    public interface IAudioManager
    {
        /// <summary>
        /// The defaults put the simple track at index 4, the last of five tracks.
        /// </summary>
        void Init(string directoryUri, int trackCount = 5, int simpleTrackIndex = 4);
        Task<Tuple<string, Exception>> DownloadAudiosAsync(List<AudioPlan> audioPlans, int timeoutSeconds = 100, bool isOverwrite = false, DownloaderType downloaderType = DownloaderType.HttpDownloader);
        Task PlayAsync(List<AudioPlan> audioPlans);
        Task PlayAsync();
        void Pause();
        void Resume();
        void Stop();
        void Dispose();
    }
}

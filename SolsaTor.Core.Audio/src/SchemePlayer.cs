/*
 * Plays a list of audio plans as a timed controller that runs for a fixed number of seconds. The
 * constructors parse or take the plans, point the audio cache directory at a subfolder, and create
 * an AudioController set up with the download directory. Before the start, the base checks run,
 * then the plans are downloaded and played; a failure message is shown in a snackbar and turned
 * into an error code. When the timed process completes, the player stops, and stopping disposes
 * the AudioController, after which further downloads report a missing manager.
 */
using BRARENEX.Plugin.Audio.Interface;
using BRARENEX.Plugin.Audio.Solution;
using SolsaTor.Core.Controllers;
using SelreLix.Core.Services;
using SelreLix.MindBody.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace SolsaTor.Core.Audio
{
    public class SchemePlayer : SolsaTor.Core.Controllers.ControllerBase
    {
        protected IDialogService _dialogService;

        /// <summary>
        /// 持续时间（s）
        /// </summary>
        public int DurationSeconds { get; private set; }
        private List<AudioPlan> _audioPlans { get; set; }
        public AudioController AudioController { get; private set; }
        /// <summary>
        /// The JSON is parsed before the main constructor's checks run, so invalid text throws from
        /// the deserializer.
        /// </summary>
        public SchemePlayer(IDialogService dialogService, IAudioManager audioManager, string directoryUri, int durationSeconds, string audioPlans) : this(dialogService, audioManager, directoryUri, durationSeconds, JsonConvert.DeserializeObject<List<AudioPlan>>(audioPlans), "audio/scheme", "")
        {
        }
        public SchemePlayer(IDialogService dialogService, IAudioManager audioManager, string directoryUri, int durationSeconds, string audioPlans, string directoryPath, string root) : this(dialogService, audioManager, directoryUri, durationSeconds, JsonConvert.DeserializeObject<List<AudioPlan>>(audioPlans), directoryPath, root)
        {
        }

        public SchemePlayer(IDialogService dialogService, IAudioManager audioManager, string directoryUri, int durationSeconds, List<AudioPlan> audioPlans, string directoryPath = "audio/scheme", string root = "")
        {
            if (string.IsNullOrEmpty(directoryUri)) throw new ArgumentNullException("directoryUri cannot be null or empty");
            if (durationSeconds <= 0) throw new ArgumentOutOfRangeException("durationSeconds must big than 0");
            if (audioPlans?.Count <= 0) throw new ArgumentNullException("audioPlans cannot be null or empty");
            _dialogService = dialogService;
            DurationSeconds = durationSeconds;
            _audioPlans = audioPlans;
            // The cache path is set through a static call, so the change reaches beyond this
            // instance.
            AudioManagerBase.ResetDirectoryPath(Path.Combine(FileSystemConstants.CacheDirectory, directoryPath));
            // The given manager is handed to a new AudioController, which throws if it is null.
            AudioController = new AudioController(audioManager);
            AudioController.Init(directoryUri);
        }

        protected override DefaultProcessController CreateProcessController()
        {
            return new DefaultProcessController(1000, TimeSpan.FromSeconds(DurationSeconds), 10000, default);
        }
        /// <summary>
        /// before start process, check controller ready for start. if checking pass, return ControllerErrorCode.Succeed
        /// </summary>
        /// <returns></returns>
        protected async override Task<ControllerErrorCode> CheckStartAsync()
        {
            // Download and play run only when the base checks succeed; otherwise the base code is
            // returned unchanged.
            var code = await base.CheckStartAsync();
            if (code == ControllerErrorCode.Succeed)
            {
                // start play
                var message = await AudioController.DownloadAudioAsync(_audioPlans);
                // A non-empty message means the download failed. It is shown briefly, the code
                // becomes DownloadFailed, and playing is not tried.
                if (!string.IsNullOrEmpty(message))
                {
                    await _dialogService.SnackbarAsync(message, SnackbarDuration.VeryShort);
                    code = ControllerErrorCode.DownloadFailed;
                }
                else
                {
                    // Playback starts here, inside the start check, so StartInnerAsync has nothing
                    // left to do.
                    message = await AudioController.PlayAudioAsync();
                    if (!string.IsNullOrEmpty(message))
                    {
                        await _dialogService.SnackbarAsync(message, SnackbarDuration.VeryShort);
                        code = ControllerErrorCode.PlayFailed;
                    }
                }
            }
            return code;
        }

        protected async override Task StartInnerAsync()
        {
        }
        protected override void OnPositionChanged(TimeSpan position)
        {
        }

        protected override void OnCalcPositionChanged(TimeSpan position)
        {
        }

        protected override void ProcessController_ProcessCompleted(object sender, ProcessCompletedEventArgs e)
        {
            base.ProcessController_ProcessCompleted(sender, e);
            // Reaching the end of the duration stops the player.
            StopAsync();
        }

        protected override async Task StopInnerAsync()
        {
            // Disposing clears the manager and the plan list, so starting again fails at the
            // download step.
            AudioController.Dispose();
        }
    }
}

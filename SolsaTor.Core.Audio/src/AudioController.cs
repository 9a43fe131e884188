/*
 * Wraps an audio manager to download a list of audio plans, given as JSON text or as a list, and
 * then to play, pause and resume them. All download overloads lead into one private routine, and
 * the list is stored in a field first, so PlayAudioAsync later plays the list from the last
 * download call. Download and play report failure as a non-empty message string instead of
 * throwing, and failures past the empty-list checks are also published on the event bus. Dispose
 * clears both the manager and the stored list.
 */
using BRARENEX.Plugin.Audio.Interface;
using BRARENEX.Plugin.Audio.Solution;
using SelreLix.Core.Audio;
using SelreLix.Core.Events;
using SelreLix.Core.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolsaTor.Core.Audio
{

    /// <summary>
    /// 音频控制器
    /// </summary>
    public class AudioController : IAudioController, IDisposable
    {
        /// <summary>
        /// 默认最大重试数
        /// </summary>
        private const int DEFAULT_MAX_RETRY_COUNT = 3;

        /// <summary>
        /// 播放器
        /// </summary>
        private IAudioManager audioManager;

        /// <summary>
        /// 本地文件路径
        /// </summary>
        private string _directoryUri;

        /// <summary>
        /// 音频播放器对象
        /// </summary>
        public IAudioManager AudioManager { get => audioManager; }

        /// <summary>
        /// 是否正在下载音频
        /// </summary>
        public bool IsDownloading { get; private set; }

        /// <summary>
        /// 当前重试次数
        /// </summary>
        public int CurrentRetryCount { get; private set; }

        /// <summary>
        /// 音频计划
        /// </summary>
        private List<AudioPlan> _audioPlans = new List<AudioPlan>();

        /// <summary>
        /// 是否存在加密连接
        /// </summary>
        private bool _hasSecrectUri = false;

        /// <summary>
        /// 最大重试数
        /// </summary>
        public int MaxRetryCount { get; set; } = DEFAULT_MAX_RETRY_COUNT;

        /// <summary>
        /// The manager is required up front; only Dispose sets the field back to null.
        /// </summary>
        public AudioController(IAudioManager audioManager)
        {
            if (audioManager == null) throw new ArgumentNullException("audioManager cannot be null.");
            this.audioManager = audioManager;
        }
        public void Init(string directoryUri)
        {
            _directoryUri = directoryUri;
            AudioManager.Init(directoryUri, 5, 4);
        }

        /// <summary>
        /// 下载音频文件（需要重试功能）
        /// </summary>
        /// <returns></returns>
        public Task<string> DownloadAudioAsync(string audioPlans)
        {
            // The overloads without a flag pass false, so only the explicit overloads can ask for
            // overwriting.
            return DownloadAudioAsync(audioPlans, false);
        }
        /// <summary>
        /// 下载音频文件（需要重试功能）
        /// </summary>
        /// <param name="overWrite"></param>
        /// <returns></returns>
        public async Task<string> DownloadAudioAsync(string audioPlans, bool overWrite)
        {
            // Null or empty text fails here with no event published. Text such as "[]" or "null"
            // passes this check and is rejected by the list overload as an empty list.
            if (string.IsNullOrEmpty(audioPlans)) return "下载音频文件失败：音频列表为空";
            try
            {
                List<AudioPlan> audioPlanCollection = JsonConvert.DeserializeObject<List<AudioPlan>>(audioPlans);
                return await DownloadAudioAsync(audioPlanCollection, overWrite);
            }
            catch (Exception ex)
            {
                // Any exception from parsing or from the awaited download ends up here and is
                // reported with the parse-failure message.
                EventBus.Instance.Publish(new ExceptionEvent(ex, "", nameof(DownloadAudioAsync)));
                return "下载音频文件失败：解析失败";
            }
        }

        /// <summary>
        /// 下载音频文件（需要重试功能）
        /// </summary>
        /// <returns></returns>
        public Task<string> DownloadAudioAsync(List<AudioPlan> audioPlans)
        {
            return DownloadAudioAsync(audioPlans, false);
        }
        /// <summary>
        /// 下载音频文件（需要重试功能）
        /// </summary>
        /// <param name="overWrite"></param>
        /// <returns></returns>
        public async Task<string> DownloadAudioAsync(List<AudioPlan> audioPlans, bool overWrite)
        {
            if (audioPlans == null || audioPlans.Count == 0) return "下载音频文件失败：音频列表为空";
            // The list is stored before the inner checks run, so even a call refused as busy or
            // without a manager replaces what PlayAudioAsync will play.
            _audioPlans = audioPlans;
            return await InnerDownloadAudioAsync(_audioPlans, overWrite);
        }

        /// <summary>
        /// 下载音频文件（需要重试功能）
        /// </summary>
        /// <param name="audioPlans"></param>
        /// <param name="overWrite"></param>
        /// <returns></returns>
        private async Task<string> InnerDownloadAudioAsync(List<AudioPlan> audioPlans, bool overWrite)
        {
            string errorMessage = "";
            // The checks run in order: missing manager, then a download already in progress.
            // Either one skips downloading and goes straight to the failure event.
            if (audioManager == null)
            {
                errorMessage = "下载音频文件失败：播放器初始化失败";
            }
            else if (IsDownloading)
            {
                errorMessage = "下载音频文件失败：正在下载其他音频";
            }
            else
            {
                // The flag is set before the first await, so a second caller that arrives while
                // this one is suspended sees it and is refused.
                IsDownloading = true;
                // This stays null when no round runs, for example when MaxRetryCount is 0, and
                // that case is returned as success.
                Tuple<string, Exception> result = null;
                // Each round tries the HTTP downloader first and then the platform's. The count
                // rises only when both fail, so with the default of 3 there are up to 6 attempts.
                while (CurrentRetryCount < MaxRetryCount)
                {
                    // The code treats a null result as success and a tuple as a failure.
                    result = await audioManager.DownloadAudiosAsync(audioPlans, 100, overWrite, BRARENEX.Plugin.Audio.Enums.DownloaderType.HttpDownloader);
                    if (result == null)
                    {
                        break;
                    }
                    // The platform downloader is tried only after the HTTP downloader failed in
                    // this same round.
                    result = await audioManager.DownloadAudiosAsync(audioPlans, 100, overWrite, BRARENEX.Plugin.Audio.Enums.DownloaderType.PlatformDownloader);
                    if (result != null)
                    {
                        CurrentRetryCount++;
                    }
                    else
                    {
                        break;
                    }
                }

                // Resetting the count here gives each call the full MaxRetryCount rounds, whether
                // the last call succeeded or gave up.
                CurrentRetryCount = 0;
                IsDownloading = false;
                if (result != null)
                {
                    // Item1 is the failing file and Item2 is its exception, both from the last
                    // platform downloader attempt.
                    errorMessage = $"下载音频文件“{result.Item1}”失败：{result.Item2.Message}";
                }
            }

            // The event is published for every failure from this routine, including the busy and
            // missing-manager cases.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                // 发送下载失败事件
                EventBus.Instance.Publish(new DownloadFailedEvent() { ErrorMessage = errorMessage });
            }

            // An empty string means success, and callers test it with IsNullOrEmpty.
            return errorMessage;
        }

        /// <summary>
        /// 播放音频（发布播放消息）
        /// </summary>
        /// <returns></returns>
        public async Task<string> PlayAudioAsync()
        {
            // This plays the list stored by the last download call; with no such call, or after
            // Dispose, it stops here.
            if (_audioPlans == null || _audioPlans.Count == 0) return "播放音频失败。音频列表为空";
            try
            {
                // Playback runs on a thread-pool task, and awaiting that task brings any exception
                // back to the catch below.
                await Task.Run(async () =>
                {
                    // If the manager is null, the null-conditional gives a null task, and awaiting
                    // it throws into the catch, which reports a play failure.
                    await audioManager?.PlayAsync(_audioPlans);
                });
            }
            catch (Exception ex)
            {
                EventBus.Instance.Publish(new ExceptionEvent(ex, "", nameof(PlayAudioAsync)));
                return "播放音频失败。";
            }
            return string.Empty;
        }
        /// <summary>
        /// 暫停播放音频
        /// </summary>
        public void Pause()
        {
            // This does nothing once Dispose has cleared the manager.
            audioManager?.Pause();
        }
        /// <summary>
        /// 繼續播放音频
        /// </summary>
        public void ResumePlay()
        {
            audioManager?.Resume();
        }

        // 释放播放器
        #region Dispose

        /// <summary>
        /// 释放占用资源
        /// </summary>
        public void Dispose()
        {
            // Nulling the field after disposing makes a second Dispose do nothing and makes later
            // downloads report a missing manager.
            if (audioManager != null)
            {
                audioManager.Dispose();
                audioManager = null;
            }
            // Clearing the list makes PlayAudioAsync return its empty-list message afterwards.
            _audioPlans = null;
        }
        #endregion Dispose

    }
}

/*
 * Manages several audio tracks that play timed plans of local audio files. A static Init sets
 * state shared by every instance: the local folder, the secret mode (with its decrypted key),
 * whether downloads use server-issued URLs, and the source type. The instance Init then builds one
 * player per track and a one-second timer. DownloadAudiosAsync fetches the files a plan needs and
 * stores the plans. PlayAsync sorts them by track, hands each group to its player and restarts the
 * timer, which then advances every player once per second. After Dispose, the public methods do
 * nothing until Init is called again.
 */
using BRARENEX.Plugin.Audio.Downloader;
using BRARENEX.Plugin.Audio.Enums;
using BRARENEX.Plugin.Audio.Interface;
using BRARENEX.Plugin.Audio.ViewModel;
using BRARENEX.Plugin.Audio.Web;
using SolsaTor.Core.Business;
using SolsaTor.Core.Web;
using SelreLix.Core.Crypto;
using SelreLix.Core.Mvvm;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Timers;

namespace BRARENEX.Plugin.Audio.Solution
{
    public abstract class AudioManagerBase : NotifyPropertyChanged, IAudioManager
    {
        /// <summary>
        /// Base URI for the plain download path; the file name is appended to it directly. Set by
        /// the instance Init.
        /// </summary>
        private string directoryUri;

        /// <summary>
        /// Created once and kept across later Init calls, so its Elapsed handler is subscribed only
        /// once.
        /// </summary>
        private Timer timer;

        private List<MediaPlayerViewModel> playerList;

        /// <summary>
        /// The last plans accepted by DownloadAudiosAsync or PlayAsync(list); PlayAsync does
        /// nothing while this is null or empty.
        /// </summary>
        private List<AudioPlan> _audioPlans;

        /// <summary>
        /// Cleared again by the instance Init, so a disposed manager can be initialised and used
        /// again.
        /// </summary>
        private bool hasDisposed = false;

        /// <summary>
        /// 秘钥
        /// </summary>
        protected static string _secretKey;

        /// <summary>
        /// Static, so every instance shares it. It is the download destination and is passed to
        /// each player.
        /// </summary>
        protected static string _directoryPath;

        /// <summary>
        /// 是否是从Oss获取的连接
        /// </summary>
        protected static bool _secretDownload;

        /// <summary>
        /// Copied into the body of every OSS URL request.
        /// </summary>
        protected static int _sourceType;

        /// <summary>
        /// Appended to file names while IsSecret is true.
        /// </summary>
        public const string SEC_SUFFIX = "_sec";

        /// <summary>
        /// Factory handed to each MediaPlayerViewModel that Init creates.
        /// </summary>
        protected abstract Func<IMediaPlayer> CreateMediaPlayer { get; }

        /// <summary>
        /// Called once per file when DownloaderType.PlatformDownloader is requested.
        /// </summary>
        protected abstract IDownloader CreatePlatformDownloader();

        #region 属性

        /// <summary>
        /// Index i plays plans whose AudioTrack is i + 1. Set to null by Dispose.
        /// </summary>
        public List<MediaPlayerViewModel> PlayerList
        {
            get { return playerList; }
            set { SetProperty(ref playerList, value); }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 初始化静态变量
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <param name="isSecret">是否运行在私有化状态下</param>
        /// <param name="appId">_secretKey AES解密密钥</param>
        /// <param name="secret">_secretKey密文</param>
        /// <param name="secretDownload">是否是从Oss获取的连接</param>
        /// <param name="sourceType">来自哪个空间 1 = 应用空间 2 = 房间空间 4 =设备空间</param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public static void Init(string directoryPath, bool isSecret = false, string appId = "", string secret = "", bool secretDownload = false,int sourceType = 1)
        {
            // If ResetSectret throws, the directory is already updated, but the download mode and
            // source type keep their previous values.
            ResetDirectoryPath(directoryPath);
            ResetSectret(isSecret, appId, secret);
            ResetDownload(secretDownload);
            _sourceType = sourceType;
        }

        public static void ResetSectret(bool isSecret, string appId = "", string secret = "")
        {
            // IsSecret is assigned before the checks below, so when they throw it stays true and
            // _secretKey keeps its earlier value.
            IsSecret = isSecret;
            if (IsSecret)
            {
                if (string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(secret))
                {
                    throw new ArgumentNullException("appId and secrect cannot be null when isSecrect is true.");
                }
                CryptoService crypoSvc = new CryptoService();
                // appId is the AES key (ECB mode, PKCS7 padding) used to decrypt secret; an empty
                // result is reported as invalid input.
                _secretKey = crypoSvc.AesDecrypt(secret, appId, System.Security.Cryptography.CipherMode.ECB, System.Security.Cryptography.PaddingMode.PKCS7);
                if (string.IsNullOrEmpty(_secretKey))
                {
                    throw new ArgumentException("appId or secret is invalid.");
                }
            }
        }

        public static void ResetDownload(bool secretDownload = false)
        {
            _secretDownload = secretDownload;
        }

        public static void ResetDirectoryPath(string directoryPath)
        {
            _directoryPath = directoryPath;
        }

        /// <summary>
        /// Requires the static Init first. With the defaults trackCount 5 and simpleTrackIndex 4,
        /// players 0 to 3 get true for both flags and player 4 gets false. A negative
        /// simpleTrackIndex passes the check and gives every player true.
        /// </summary>
        public void Init(string directoryUri, int trackCount = 5, int simpleTrackIndex = 4)
        {
            if (string.IsNullOrEmpty(_directoryPath)) throw new ArgumentNullException("_directoryPath cannot be null or empty, please call AudioManagerBase.Init method first.");
            if (trackCount <= 0) throw new ArgumentOutOfRangeException($"trackCount must big than 0, trackCount = {trackCount}");
            if (simpleTrackIndex >= trackCount) throw new ArgumentOutOfRangeException($"simpleTrackIndex must less than trackCount, trackCount = {trackCount}, simpleTrackIndex = {simpleTrackIndex}");
            this.directoryUri = directoryUri;
            PlayerList = new List<MediaPlayerViewModel>();
            for (int i = 0; i < trackCount; i++)
            {
                PlayerList.Add(new MediaPlayerViewModel(CreateMediaPlayer, i != simpleTrackIndex, i != simpleTrackIndex, _directoryPath));
            }
            // On repeated Init the existing timer is reused, but its running state is left
            // unchanged.
            if (timer == null)
            {
                timer = new Timer(1000)
                {
                    AutoReset = true
                };
                timer.Elapsed += Timer_Elapsed;
            }
            hasDisposed = false;
        }

        /// <summary>
        /// 该方法作用是，从指定的链接下载音频素材并返回素材名列表
        /// </summary>
        /// <param name="audioPlans">音乐播放方案，写入与文件不相符的文件时，将会抛出异常</param>
        /// <param name="timeoutSeconds">下载超时时间</param>
        /// <param name="isOverwrite">是否覆盖原有文件</param>
        /// <param name="downloaderType">下载的方法类型</param>
        /// <returns>返回如果有异常时的文件名称(Item1),和具体的异常(Item2)</returns>
        public async Task<Tuple<string,Exception>> DownloadAudiosAsync(List<AudioPlan> audioPlans, int timeoutSeconds = 100, bool isOverwrite = false, DownloaderType downloaderType = DownloaderType.HttpDownloader)
        {
            if (hasDisposed) return new Tuple<string, Exception>("",new InvalidOperationException("AudioManager has disposed"));
            // Drops empty names and, unless overwriting, names for which File.Exists is true.
            // File.Exists is given the name before any suffix is added. Distinct keeps one
            // download per file.
            List<string> audioFileNameList = audioPlans.Where(p => { return !string.IsNullOrEmpty(p.FileNameWithExtension) && (isOverwrite || !File.Exists(p.FileNameWithExtension)); }).Select(audioPlan => audioPlan.FileNameWithExtension).Distinct().ToList();
            if (audioFileNameList.Count > 0)
            {
                Dictionary<string, string> audioFileSourceDic = new Dictionary<string, string>();

                // Server-issued URLs are used only when secret download is on and the controller's
                // HTTPS URI equals RestAPIHelper.URI_HTTPS; otherwise each URL is directoryUri
                // plus the file name.
                if (_secretDownload && BusinessController.Instance.OriginalURIHttps == RestAPIHelper.URI_HTTPS)
                {
                    WebAPIResponse<OSSClientUrlListResp> oSSClientSecret = await GetOSSClientUrlListAsync(ConvertToOSSClientUrlListReq(audioFileNameList));

                    if (oSSClientSecret.Code != ErrorCode.Success)
                        return new Tuple<string, Exception>("",oSSClientSecret.Exception);
					if (oSSClientSecret.Response == null || oSSClientSecret.Response.list?.Count == 0)
						return new Tuple<string, Exception>("", new NullReferenceException("返回音频列表为空"));
					// URLs and names are paired by position below, so the counts must match.
					if (oSSClientSecret.Response.list.Count != audioFileNameList.Count)
						return new Tuple<string, Exception>("", new InvalidDataException("返回音频列表与方案不符"));

					// The i-th returned URL is taken to belong to the i-th requested name.
					// Dictionary.Add throws if two URLs are the same.
					for (int i = 0; i < audioFileNameList.Count; i++)
                    {
                        audioFileSourceDic.Add(oSSClientSecret.Response.list[i], Path.Combine(_directoryPath, CheckAndChangeFileName(audioFileNameList[i])));
                    }
                }
                else
                {
                    for (int i = 0; i < audioFileNameList.Count; i++)
                    {
                        string audioName = CheckAndChangeFileName(audioFileNameList[i]);
                        // In secret mode, directoryUri "base/" and the name "x.mp3" give the URL
                        // "base/x.mp3_sec" and the local file x.mp3_sec in _directoryPath.
                        audioFileSourceDic.Add(directoryUri + audioName, Path.Combine(_directoryPath, audioName));
                    }
                }

                // Downloads run one after another. The first failure ends the loop, and files
                // already fetched stay on disk.
                foreach (var item in audioFileSourceDic)
                {
                    // Disposal in mid-loop returns null without storing the plans.
                    if (hasDisposed) return null;
                    string uri = item.Key;
                    string filePath = item.Value;
                    IDownloader downloader = null;
                    // Each file gets a new downloader.
                    switch (downloaderType)
                    {
                        case DownloaderType.HttpDownloader:
                            downloader = new HttpDownloader();
                            break;
                        case DownloaderType.PlatformDownloader:
                            downloader = CreatePlatformDownloader();
                            break;
                        default:
                            // An unknown type is thrown, not returned in the tuple.
                            throw new ArgumentException("invalid downloaderType");
                    }
                    try
                    {
                        await downloader.DownloadFileAsync(uri, filePath, timeoutSeconds, isOverwrite);
                        Debug.WriteLine("DownloadFile succeed. uri: " + uri + " filePath: " + filePath);
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine($"DownloadFile failed. uri: {uri} filePath: {filePath}, ex: {ex}");
                        // Item1 is the local file name, including any suffix.
                        return new Tuple<string, Exception>(new FileInfo(item.Value).Name, ex);
                    }
                }
            }
            // This runs only when every download succeeded. It rewrites the caller's plan objects
            // in place, so the players see the suffixed names.
            audioPlans.ForEach(a =>
            {
                if (!string.IsNullOrEmpty(a.FileNameWithExtension))
                {
                    a.FileNameWithExtension = CheckAndChangeFileName(a.FileNameWithExtension);
                }
            });
            _audioPlans = audioPlans;
            // Null signals success; a failure returns a tuple.
            return null;
        }

        /// <summary>
        /// 上传文件路径至服务器，并返回资源地址
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        async Task<WebAPIResponse<OSSClientUrlListResp>> GetOSSClientUrlListAsync(GetOSSClientUrlListReq req)
        {
            RestClient client = new RestClient(BusinessController.Instance.OriginalURIHttps + "/" + RestAPIHelper.URI_PROJECT + "/oSSClient/getOSSClientUrlList");
            RestRequest request = new RestRequest(Method.POST);
            // Mutates the caller's request object before it is serialised.
            req.sourceType = _sourceType;
            request.AddJsonBody(req);
            return await RestAPIHelper.ExecuteRestAPIAsync<OSSClientUrlListResp>(client, request, nameof(GetOSSClientUrlListAsync));
        }

        /// <summary>
        /// Because of the Contains check, the method can be applied twice: "a.mp3" becomes
        /// "a.mp3_sec", and "a_sec.mp3" stays as it is.
        /// </summary>
        protected virtual string CheckAndChangeFileName(string fileName)
        {
            if (IsSecret && !fileName.Contains(SEC_SUFFIX))
            {
                fileName += SEC_SUFFIX;
            }
            return fileName;
        }

        public async Task PlayAsync()
        {
            if (hasDisposed || _audioPlans == null || _audioPlans.Count == 0)
            {
                return;
            }
            // One bucket per player. AudioTrack is 1-based, so track 1 goes to player 0; track 0,
            // negative tracks and tracks above PlayerList.Count are dropped.
            List<List<AudioPlan>> audioPlansList = new List<List<AudioPlan>>();
            for (int i = 0; i < PlayerList.Count; i++)
            {
                audioPlansList.Add(new List<AudioPlan>());
            }

            foreach (var audioPlan in _audioPlans)
            {
                if (audioPlan.AudioTrack > 0 && audioPlan.AudioTrack <= PlayerList.Count)
                {
                    audioPlansList[audioPlan.AudioTrack - 1].Add(audioPlan);
                }
            }

            // The timer is halted while players receive new plans and started again afterwards.
            timer?.Stop();

            for (int i = 0; i < audioPlansList.Count; i++)
            {
                if (hasDisposed)
                {
                    return;
                }
                if (audioPlansList[i].Count > 0)
                {
                    // Polls once per second, with no timeout, until the player finishes its
                    // current change.
                    while (PlayerList[i].IsChangingAudio)
                    {
                        await Task.Delay(1000);
                    }
                    PlayerList[i].DoAudioPlans(audioPlansList[i]);
                }
            }

            timer?.Start();
        }

        public async Task PlayAsync(List<AudioPlan> audioPlans)
        {
            // This checks the stored plans, not the argument, so before any plans exist the call
            // returns without storing audioPlans.
            if (hasDisposed || _audioPlans == null || _audioPlans.Count == 0)
            {
                return;
            }

            audioPlans.ForEach(a =>
            {
                if (!string.IsNullOrEmpty(a.FileNameWithExtension))
                {
                    a.FileNameWithExtension = CheckAndChangeFileName(a.FileNameWithExtension);
                }
            });
            _audioPlans = audioPlans;
            await PlayAsync();
        }

        /// <summary>
        /// Only pauses the players; the timer keeps ticking.
        /// </summary>
        public void Pause()
        {
            if (hasDisposed) return;
            foreach (var player in PlayerList)
            {
                player.Pause();
            }
        }

        public void Resume()
        {
            if (hasDisposed) return;
            foreach (var player in PlayerList)
            {
                // Only players whose Loop is true are restarted.
                if (player.Loop)
                    player.Play();
            }
        }

        public void Stop()
        {
            if (hasDisposed) return;
            // Stops only the per-second timer; the players are not paused. PlayAsync starts the
            // timer again.
            timer?.Stop();
        }

        /// <summary>
        /// Runs on a timer thread every second and advances each player by one second of its plan.
        /// It stops between players once the manager is disposed.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            foreach (MediaPlayerViewModel viewModel in PlayerList)
            {
                if (hasDisposed)
                {
                    return;
                }
                viewModel.DoNextSecondAudioPlan();
            }
        }

        public void Dispose()
        {
            // A second call does nothing.
            if (hasDisposed) return;
            hasDisposed = true;
            if (timer != null)
            {
                // The handler is removed and the field cleared, so a later Init creates a fresh
                // timer.
                timer.Elapsed -= Timer_Elapsed;
                timer?.Stop();
                timer?.Close();
                timer?.Dispose();
                timer = null;
            }
            if (PlayerList != null)
            {
                foreach (var item in PlayerList)
                {
                    // DisposeAsync is not awaited, so Dispose can return before the players finish
                    // releasing.
                    item.DisposeAsync();
                }
                PlayerList = null;
            }
        }

        #region IsSecret Test

        /// <summary>
        /// 是否处于加密状态
        /// </summary>
        public static bool IsSecret { get; private set; }

        /// <summary>
        /// 转换为从Oss获取文件的请求
        /// </summary>
        /// <param name="fileNamesWithExtension"></param>
        /// <returns></returns>
        protected abstract GetOSSClientUrlListReq ConvertToOSSClientUrlListReq(List<string> fileNamesWithExtension);
        #endregion

        #endregion
    }

    /// <summary>
    /// One timed instruction for one track. PlayAsync uses AudioTrack to choose the player, and the
    /// download step uses FileNameWithExtension.
    /// </summary>
    public class AudioPlan
    {
        /// <summary>
        /// 1-based track number; valid values run from 1 to PlayerList.Count.
        /// </summary>
        public int AudioTrack { get; set; }

        public int PlanSeconds { get; set; }

        public int Operation { get; set; }

        /// <summary>
        /// Rewritten in place with the secret suffix once downloading succeeds or PlayAsync(list)
        /// accepts the plan.
        /// </summary>
        public string FileNameWithExtension { get; set; }

        public double Volume { get; set; }
    }
}

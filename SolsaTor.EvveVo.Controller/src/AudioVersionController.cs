/*
 * Keeps three audio JSON files (AI, audio and volume) in the app data directory in step with a
 * version number held in configuration. CreateInstance builds a single instance. On first use it
 * copies the files embedded in the given assembly when their version is newer than the stored one,
 * or when the audio file is missing. GetAudioContentAsync sends the stored version to a remote
 * endpoint. A newer reply overwrites the files and the stored version; any other outcome is
 * replaced with the local file contents. CheckVersion's numeric, dot-separated comparison decides
 * both updates.
 */
using SolsaTor.Core.Web;
using SelreLix.Core.Configuration;
using SelreLix.Core.Services;
using RestSharp;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace SolsaTor.EvveVo.Controller
{
    public class AudioVersionController
    {
        private static AudioVersionController _instance;

        /// <summary>
        /// 嵌入在内存中的音频文件版本号
        /// </summary>
        private string _embeddedAudioVersion = "";

        /// <summary>
        /// 版本Json 文件名
        /// </summary>
        const string VersionJsonFile = "VersionJson.txt";
        /// <summary>
        /// AIJson 文件名
        /// </summary>
        const string AIJsonFile = "AIJson.txt";
        /// <summary>
        /// AudioJson 文件名
        /// </summary>
        const string AudioJsonFile = "AudioJson.txt";
        /// <summary>
        /// VolumeJson 文件名
        /// </summary>
        const string VolumeJsonFile = "VolumeJson.txt";

        /// <summary>
        /// Key used to read and write CurrentAudioVersion through ConfigurationManager.
        /// </summary>
        const string CurrentAudioVersion_Key = "_CurrentAudioVersion";

        public static AudioVersionController Instance
        {
            get
            {
                // Reading Instance before CreateInstance has run fails here rather than returning
                // null.
                if (_instance == null)
                    throw new NullReferenceException("AudioVersionController.GetInstance() is null, please call AudioVersionController.Init method first.");
                return _instance;
            }
        }

        /// <summary>
        /// 初始化请调用该方法
        /// </summary>
        /// <returns></returns>
        public static AudioVersionController CreateInstance(Assembly assembly)
        {
            // Only the first call builds and initialises the instance; later calls return it
            // unchanged and ignore their assembly argument.
            if (_instance == null)
            {
                // ConfigurationManager is assigned in the initializer before Init runs, because
                // Init reads and writes CurrentAudioVersion through it.
                _instance = new AudioVersionController()
                {
                    ConfigurationManager = RestAPIHelper.ConfigurationManager,
                };
                _instance.Init(assembly);
            }

            return _instance;
        }

        private AudioVersionController() { }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="assembly"></param>
        private void Init(Assembly assembly)
        {
            // This is empty when the assembly has no matching resource; CheckVersion then returns
            // false and nothing is copied.
            _embeddedAudioVersion = GetJsonContent(assembly, VersionJsonFile);

            // If the audio JSON file is missing, clearing the stored version makes CheckVersion
            // return true for any non-empty embedded version, so the files are restored even when
            // the stored version matched.
            if (!File.Exists(Path.Combine(FileSystemConstants.AppDataDirectory, AudioJsonFile)))
            {
                CurrentAudioVersion = "";
            }

            // Copies happen only when the embedded version is newer, so files already updated from
            // the server to a higher version are not overwritten by older embedded ones.
            if (CheckVersion(CurrentAudioVersion, _embeddedAudioVersion))
            {
                CopyJsonFile(GetJsonContent(assembly, AIJsonFile), AIJsonFile);
                CopyJsonFile(GetJsonContent(assembly, AudioJsonFile), AudioJsonFile);
                CopyJsonFile(GetJsonContent(assembly, VolumeJsonFile), VolumeJsonFile);

                // The version is saved only after all three files are written.
                CurrentAudioVersion = _embeddedAudioVersion;
            }
        }

        /// <summary>
        /// 获取音频文件更新内容
        /// </summary>
        /// <returns></returns>
        public async Task<WebAPIResponse<AudioVersionVerifyResp>> GetAudioContentAsync()
        {
            // The stored version is sent as the version parameter to the version-check endpoint.
            RestClient client = new RestClient("http://203.0.113.10:8006/api/evveVoAudioVersionVerify");
            RestRequest request = new RestRequest();
            request.AddParameter("version", CurrentAudioVersion);
            var response = await RestAPIHelper.ExecuteRestAPIAsync<AudioVersionVerifyResp>(client, request, nameof(GetAudioContentAsync));
            // Transport failures are returned as they are, with no fallback to local files.
            if (response.Code == ErrorCode.ConnectionFailed || response.Code == ErrorCode.RequestError)
            {
                return response;
            }
            else
            {
                // Server content is written only when the call succeeded, the reply is not marked
                // newest (isNewest other than 1) and its version is newer than the stored one; the
                // response then carries the server's JSON.
                if (response.Code == ErrorCode.Success && response.Response != null && response.Response.isNewest != 1 && CheckVersion(CurrentAudioVersion, response.Response.version))
                {
                    CopyJsonFile(response.Response.aiJson, AIJsonFile);
                    CopyJsonFile(response.Response.audioJson, AudioJsonFile);
                    CopyJsonFile(response.Response.volumeJson, VolumeJsonFile);

                    CurrentAudioVersion = response.Response.version;
                }
                else
                {
                    // Every other outcome, including other error codes, becomes a success carrying
                    // the local file contents; GetJsonFileContent throws FileNotFoundException if
                    // any of the three files is missing.
                    response.Code = ErrorCode.Success;
                    response.Message = string.Empty;
                    response.Exception = null;
                    response.Response = new AudioVersionVerifyResp()
                    {
                        aiJson = GetJsonFileContent(AIJsonFile),
                        audioJson = GetJsonFileContent(AudioJsonFile),
                        volumeJson = GetJsonFileContent(VolumeJsonFile),
                    };
                }
                return response;
            }
        }

        #region 辅助方法
        /// <summary>
        /// 判断 nextVersion 是否比 currentVersion 新
        /// </summary>
        /// <param name="currentVersion">0.0</param>
        /// <param name="nextVersion"></param>
        /// <returns></returns>
        private static bool CheckVersion(string currentVersion, string nextVersion)
        {
            // Equal strings, an empty next version and an empty current version are settled before
            // parsing; only the last case returns true.
            if (currentVersion == nextVersion)
                return false;

            if (string.IsNullOrEmpty(nextVersion))
                return false;

            if (string.IsNullOrEmpty(currentVersion))
                return true;

            string[] currentVersionParts = currentVersion.Split('.');
            string[] nextVersionParts = nextVersion.Split('.');

            // Parts are compared as integers over the length of nextVersion: 1.2 against 1.10
            // gives true (2 < 10); 1.2 against 1.2.1 gives true because current has no third part;
            // a non-numeric next part gives false, a non-numeric current part true.
            for (int i = 0; i < nextVersionParts.Length; i++)
            {
                if (!int.TryParse(nextVersionParts[i], out var nextVersionPart))
                {
                    return false;
                }

                if (currentVersionParts.Length <= i || !int.TryParse(currentVersionParts[i], out var currentVersionPart))
                {
                    return true;
                }

                if (currentVersionPart < nextVersionPart)
                {
                    return true;
                }

                if (currentVersionPart > nextVersionPart)
                {
                    return false;
                }
            }

            // All compared parts were equal, e.g. 1.2.1 against 1.2, so the next version is not
            // newer.
            return false;
        }

        /// <summary>
        /// 从程序集中获取Json content
        /// </summary>
        /// <param name="jsonFileName">jsonFileName - AIJson.txt</param>
        /// <returns></returns>
        private string GetJsonContent(Assembly assembly, string jsonFileName)
        {
            var jsonData = "";
            // Takes the first resource whose name contains the file name as a substring.
            var embeddedPath = assembly.GetManifestResourceNames()
                .FirstOrDefault(n => n.Contains(jsonFileName));

            // No match leaves the result empty rather than throwing.
            if (!string.IsNullOrEmpty(embeddedPath))
            {
                Stream stream = assembly.GetManifestResourceStream(embeddedPath);
                using (var streamReader = new StreamReader(stream))
                {
                    jsonData = streamReader.ReadToEnd();
                }
            }
            return jsonData;
        }
        private void CopyJsonFile(string jsonContent, string jsonFileName)
        {
            // Creates or overwrites the file in the app data directory.
            File.WriteAllText(Path.Combine(FileSystemConstants.AppDataDirectory, jsonFileName), jsonContent);
        }
        private string GetJsonFileContent(string jsonFileName)
        {
            string AIJsonPath = Path.Combine(FileSystemConstants.AppDataDirectory, jsonFileName);
            if (File.Exists(AIJsonPath))
                return File.ReadAllText(AIJsonPath);
            else
                throw new FileNotFoundException("cannot find file: " + AIJsonPath);
        }
        #endregion

        public IConfigurationManager ConfigurationManager { get; private set; }

        /// <summary>
        /// Every access goes through ConfigurationManager, so nothing is cached here; the getter's
        /// default applies while nothing is stored under the key.
        /// </summary>
        public string CurrentAudioVersion 
        {
            get { return ConfigurationManager.Get(CurrentAudioVersion_Key, "0.0,0"); }
            private set { ConfigurationManager.Set(CurrentAudioVersion_Key, value); } 
        }
    }

    /// <summary>
    /// 音频版本校验通过返回结构
    /// </summary>
    public class AudioVersionVerifyResp
    {
        /// <summary>
        ///1=是 这是最新版本。
        ///0=否  音频版本更新，请重新下载音频文件，如果该值返回=1，返回最新音频json数据 
        /// </summary>
        public Int32 isNewest { get; set; }
        public string version { get; set; }
        public string aiJson { get; set; }
        public string volumeJson { get; set; }
        public string audioJson { get; set; }
    }
}

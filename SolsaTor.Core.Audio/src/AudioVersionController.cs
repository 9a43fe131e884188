/*
 * Keeps three JSON files (AI, audio and volume) in the app data directory, and keeps the version
 * they belong to in configuration storage. CreateInstance builds the single instance once and
 * copies the files embedded in the given assembly when their version is newer than the stored one;
 * Instance throws until that has happened. GetAudioContentAsync asks the server for its version
 * and writes the returned files when they are newer. Otherwise it answers with the contents of the
 * files already on disk. CheckVersion decides what is newer by comparing dot-separated numeric
 * parts.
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

namespace SolsaTor.Core.Audio
{
    /// <summary>
    /// 音频当前版本控制器
    /// </summary>
    public class AudioVersionController
    {
        private static AudioVersionController _instance;
        /// <summary>
        /// Reading this before CreateInstance has run throws.
        /// </summary>
        public static AudioVersionController Instance
        {
            get
            {
                if (_instance == null) throw new NullReferenceException($"{nameof(AudioVersionController)}.GetInstance() is null, please call {nameof(AudioVersionController)}.Init method first.");
                return _instance;
            }
        }
        private const string VersionJsonFile = "VersionJson.txt";
        private const string AIJsonFile = "AIJson.txt";
        private const string AudioJsonFile = "AudioJson.txt";
        private const string VolumeJsonFile = "VolumeJson.txt";
        /// <summary>
        /// The installed version string is stored in configuration under this key.
        /// </summary>
        private const string CurrentAudioVersion_Key = "_CurrentAudioVersion";
        /// <summary>
        /// Later calls return the existing instance and ignore their assembly argument.
        /// </summary>
        public static AudioVersionController CreateInstance(Assembly assembly)
        {
            if (_instance == null)
            {
                // ConfigurationManager must be set before Init, because Init reads and writes
                // CurrentAudioVersion through it.
                _instance = new AudioVersionController() { ConfigurationManager = RestAPIHelper.ConfigurationManager };
                _instance.Init(assembly);
            }
            return _instance;
        }

        private string _embeddedAudioVersion = "";
        private AudioVersionController()
        {
        }

        private void Init(Assembly assembly)
        {
            // An assembly without a matching resource gives an empty version, which CheckVersion
            // never treats as newer, so nothing is copied.
            _embeddedAudioVersion = GetJsonContent(assembly, VersionJsonFile);
            // If the audio file is missing on disk, the stored version is cleared, so any
            // non-empty embedded version counts as newer and all three files are rewritten.
            if (!File.Exists(Path.Combine(FileSystemConstants.AppDataDirectory, AudioJsonFile)))
            {
                CurrentAudioVersion = "";
            }
            // 对比和写入内置的音频配置
            if (CheckVersion(CurrentAudioVersion, _embeddedAudioVersion))
            {
                // The files are written before the version is saved, so an exception from any
                // write leaves the stored version unchanged.
                CopyJsonFile(GetJsonContent(assembly, AIJsonFile), AIJsonFile);
                CopyJsonFile(GetJsonContent(assembly, AudioJsonFile), AudioJsonFile);
                CopyJsonFile(GetJsonContent(assembly, VolumeJsonFile), VolumeJsonFile);
                CurrentAudioVersion = _embeddedAudioVersion;
            }
        }
        /// <summary>
        /// 配置管理器对象
        /// </summary>
        public IConfigurationManager ConfigurationManager { get; private set; }

        /// <summary>
        /// 当前音频版本
        /// </summary>
        public string CurrentAudioVersion
        {
            // When nothing is stored, the given default string is returned; the private setter
            // means only this class records a version.
            get => ConfigurationManager.Get(CurrentAudioVersion_Key, "0.0,0");
            private set => ConfigurationManager.Set(CurrentAudioVersion_Key, value);
        }

        // 更新音频
        #region UpdateAudio

        /// <summary>
        /// 更新音频
        /// </summary>
        public async Task<WebAPIResponse<AudioVersionVerifyResp>> GetAudioContentAsync()
        {
            // 构建客户端和请求
            var client = new RestClient(RestAPIHelper.URI_HTTPS + $"/{RestAPIHelper.URI_PROJECT}/audio/getAudioVersionVerify");
            var request = new RestRequest();
            // The server receives the installed version to compare against.
            request.AddParameter("version", CurrentAudioVersion);

            var response = await RestAPIHelper.ExecuteRestAPIAsync<AudioVersionVerifyResp>(client, request, nameof(GetAudioContentAsync));
            // Transport and server errors are returned unchanged, without the local fallback.
            if (response.Code != ErrorCode.Success)
            {
                return response;
            }
            // The files are written only when isNewest is not 1 and the server version is strictly
            // higher. For example, stored 1.2 with server 1.10 writes the files, while server 1.2
            // does not.
            if (response.Code == ErrorCode.Success && response.Response != null && response.Response.isNewest != 1 && CheckVersion(CurrentAudioVersion, response.Response.version))
            {
                // 写入json文件
                CopyJsonFile(response.Response.aiJson, AIJsonFile);
                CopyJsonFile(response.Response.audioJson, AudioJsonFile);
                CopyJsonFile(response.Response.volumeJson, VolumeJsonFile);
                CurrentAudioVersion = response.Response.version;
            }
            else
            {
                // Every other success case is rewritten as a success that carries the three files
                // from disk, with version left null and isNewest 0. A missing file throws out of
                // this method.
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


        /// <summary>
        /// 检查下一个版本是否更新
        /// </summary>
        /// <param name="currentVersion"></param>
        /// <param name="nextVersion"></param>
        /// <returns></returns>
        private static bool CheckVersion(string currentVersion, string nextVersion)
        {
            // This returns true only when nextVersion is strictly newer. Identical strings and an
            // empty next version are never newer, and an empty current version makes any non-empty
            // next version newer.
            if (currentVersion == nextVersion) return false;
            else if (string.IsNullOrEmpty(nextVersion)) return false;
            else if (string.IsNullOrEmpty(currentVersion)) return true;
            else
            {
                // Parts are compared from left to right as integers, so 1.10 beats 1.9 where text
                // order would not.
                string[] currents = currentVersion.Split('.');
                string[] nexts = nextVersion.Split('.');
                for (int i = 0; i < nexts.Length; i++)
                {
                    // A non-numeric part in the next version rejects it.
                    if (!int.TryParse(nexts[i], out int nextValue))
                    {
                        return false;
                    }
                    // If the current version runs out of parts, or has a non-numeric part at this
                    // position, the next version wins; for example, 1.2 to 1.2.1 is newer.
                    if (currents.Length <= i || !int.TryParse(currents[i], out int curValue))
                    {
                        return true;
                    }

                    // 对比当前和下一个版本的大小
                    if (curValue < nextValue)
                    {
                        return true;
                    }
                    if (curValue > nextValue)
                    {
                        return false;
                    }
                }
                // Every part of the next version matched, so extra parts in the current version do
                // not make it newer; for example, 1.2.1 to 1.2 returns false.
                return false;
            }
        }
        #endregion UpdateAudio

        #region JsonFile

        /// <summary>
        /// 获取json文件内容
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="jsonFileName"></param>
        /// <returns></returns>
        private string GetJsonContent(Assembly assembly, string jsonFileName)
        {
            var value = string.Empty;
            // The resource is matched by substring and the first hit is taken; no match gives an
            // empty string.
            var resourceName = assembly.GetManifestResourceNames().FirstOrDefault(n => n.Contains(jsonFileName));
            if (!string.IsNullOrEmpty(resourceName))
            {
                Stream stream = assembly.GetManifestResourceStream(resourceName);
                // Disposing the reader also closes the resource stream.
                using (StreamReader reader = new StreamReader(stream))
                {
                    value = reader.ReadToEnd();
                }
            }
            return value;
        }

        /// <summary>
        /// 复制json文件
        /// </summary>
        /// <param name="jsonContent"></param>
        /// <param name="jsonFileName"></param>
        private void CopyJsonFile(string jsonContent, string jsonFileName)
        {
            // Any existing file is overwritten.
            File.WriteAllText(Path.Combine(FileSystemConstants.AppDataDirectory, jsonFileName), jsonContent);
        }

        /// <summary>
        /// 获取json文件内容
        /// </summary>
        /// <param name="jsonFileName"></param>
        /// <returns></returns>
        private string GetJsonFileContent(string jsonFileName)
        {
            // A missing file throws instead of returning empty text, so GetAudioContentAsync fails
            // if any of the three files has not been written yet.
            var jsonFile = Path.Combine(FileSystemConstants.AppDataDirectory, jsonFileName);
            if (File.Exists(jsonFile))
                return File.ReadAllText(jsonFile);
            else
                throw new FileNotFoundException($"cannot find file: {jsonFile}");
        }
        #endregion JsonFile
    }
    /// <summary>
    /// The code treats an isNewest of 1 as no update; otherwise it compares version before using
    /// the three JSON strings.
    /// </summary>
    public class AudioVersionVerifyResp
    {
        public int isNewest { get; set; }
        public string version { get; set; }
        public string aiJson { get; set; }
        public string volumeJson { get; set; }
        public string audioJson { get; set; }
    }
}

namespace SolsaTor.HC.EvveVo.Resp
{
    /// <summary>
    /// Shape of the update-check reply; property names match the server's JSON keys.
    /// </summary>
    public class FindAppUpdateResp
    {
        public bool success { get; set; }
        public UpdateInfo update {get;set;}
    }
    public class UpdateInfo
    {
        /// <summary>
        /// memo, 版本备注
        /// </summary>
        public string memo {get;set;}
        /// <summary>
        /// enabled, 是否启用
        /// </summary>
        public bool enabled { get; set; }
        /// <summary>
        /// version, 最大版本号
        /// </summary>
        public string version { get; set; }
        /// <summary>
        /// url, 下载地址
        /// </summary>
        public string url { get; set; }
        /// <summary>
        /// isForce, 1 表示强制升级
        /// </summary>
        public int is_force { get; set; }
    }

    /// <summary>
    /// list is kept as raw text for the caller to parse.
    /// </summary>
    public class GetSleepAudioResp
    {
        public string list {get;set;}
    }
}

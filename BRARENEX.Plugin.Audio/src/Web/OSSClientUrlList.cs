using System.Collections.Generic;

namespace BRARENEX.Plugin.Audio.Web
{
    /// <summary>
    /// Body of oSSClient/getOSSClientUrlList: the audio file names to sign, the OS ("android",
    /// "ios") and the storage space they are kept in (1 app, 2 room, 4 device).
    /// </summary>
    public class GetOSSClientUrlListReq
    {
        public List<string> list { get; set; }
        public string typeCode { get; set; }
        public int sourceType { get; set; }
    }

    /// <summary>
    /// One download link per file name, in the order the names were sent.
    /// </summary>
    public class OSSClientUrlListResp
    {
        public List<string> list { get; set; }
    }
}

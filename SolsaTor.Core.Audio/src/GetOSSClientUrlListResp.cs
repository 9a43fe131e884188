/*
 * Plain data holders for string lists, one internal and paired with a type code.
 */
using System.Collections.Generic;

namespace SolsaTor.Core.Audio
{
    internal class GetOSSClientUriListData
    {
        public List<string> list { get; set; }
        public string typeCode { get; set; }
    }
    public class GetOSSClientUrlListResp
    {
        public List<string> list { get; set; }
    }
}

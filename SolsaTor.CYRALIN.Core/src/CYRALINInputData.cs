/*
 * Adds breathing (BM) and oxygen saturation readings to the decoded HRV sample.
 */
using SelreLix.MindBody.HRV.Codec;

namespace SolsaTor.CYRALIN.Core
{
    public class CYRALINInputData : HRVDecodeData
    {
        public int BM { get; set; }
        public int SaO2 { get; set; }
    }
}

using SelreLix.Core.Codec;

namespace SelreLix.MindBody.HRV.Codec
{
    /// <summary>
    /// One heartbeat reading: the interval since the previous beat in milliseconds (0 when the
    /// device found no beat) and the heart rate the device reported with it.
    /// </summary>
    public class HRVDecodeData : IDecodeData
    {
        public int HeartBeatInterphase { get; set; }

        public double HeartRate { get; set; }
    }
}

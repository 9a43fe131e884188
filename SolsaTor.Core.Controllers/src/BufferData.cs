/*
 * Holds one timestamped item for DataBuffer's queue. Data is null when the item is only a time
 * marker.
 */
using SelreLix.Core.Codec;
using System;

namespace SolsaTor.Core.Controllers
{
    public class BufferData
    {
        public DateTime Time { get; set; }

        public IDecodeData Data { get; set; }

        public BufferData(DateTime time, IDecodeData data)
        {
            Time = time;
            Data = data;
        }
    }
}

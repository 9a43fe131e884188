/*
 * Reads all remaining buffered bytes as one UTF-8 reply and marks it successful when the text
 * contains "ok" in any letter case.
 */
using System;
using System.Text;
using SelreLix.Core.Buffer;
using SelreLix.Core.Codec;

namespace BRARENEX.Device.WifiBox
{
    public class DataDecoder : DataDecoderBase
    {
        protected override IDecodeData Decode(DataBuffer buffer)
        {
            // An empty buffer yields null instead of a reply.
            if (buffer.Remaining <= 0)
                return null;

            var segment = buffer.GetRemaining();
            var str = Encoding.UTF8.GetString(segment.Array, segment.Offset, segment.Count);
            // For example, "OK\r\n" gives Succeed true, and Message keeps the unchanged text.
            return new ConfigRespData
            {
                Succeed = !string.IsNullOrEmpty(str) && str.ToLower().Contains("ok"),
                Message = str
            };
        }
    }
}

/*
 * Holds one decoded mattress reading; DataDecoder sets every property from fixed offsets of a
 * single frame.
 */
using SelreLix.Core.Codec;
namespace BRARENEX.Device.Mattress.Data;

public class DecodeData:IDecodeData
{
    public int Breathing { get; set; }
    public int HeartRate { get; set; }
    public int BodyMovement { get; set; }
    public int Shake { get; set; }
    /// <summary>
    /// Byte 11 divided by 100, so it ranges from 0 to 2.55.
    /// </summary>
    public float XHB { get; set; }
    /// <summary>
    /// 呼吸暂停
    /// </summary>
    public int HXZT { get; set; }
    public long Id { get; set; }
    public int Para1 { get; set; }
    public int Para2 { get; set; }
    public int OutOfBed { get; set; }
}

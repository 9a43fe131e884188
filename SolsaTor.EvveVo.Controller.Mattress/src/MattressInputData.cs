/*
 * Plain data carrier for one decoded mattress frame. It is built in the controller's
 * ConvertDecodeData and read by the view models and event listeners.
 */
using SelreLix.Core.Codec;

namespace SolsaTor.EvveVo.Controller.Mattress
{
    public class MattressInputData : IDecodeData
    {
        public double HeartRate { get; set; }

        public double Breathing { get; set; }

        public double BodyMovement { get; set; }

        public double Shake { get; set; }

        public int HXZT { get; set; }


        public long Id { get; set; }

        public int Para1 { get; set; }

        public int Para2 { get; set; }

        public int OutOfBed { get; set; }

    }
}

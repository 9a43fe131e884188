/*
 * Event published for each decoded mattress frame, carrying its timestamp, its offset from the
 * start and its data.
 */
using System;
using SelreLix.Core.Events;

namespace SolsaTor.EvveVo.Controller.Mattress
{
    public class MattressInputEvent : EventBase
    {
        public DateTime Time { get; set; }

        public TimeSpan TimeSpan { get; set; }

        public MattressInputData Data { get; set; }
    }
}

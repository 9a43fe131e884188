/*
 * Pairs the milliseconds elapsed since the previous sample with that sample's heart-beat interval.
 */
using SelreLix.Core.Events;

namespace SolsaTor.CYRALIN.Core.Listeners
{
    public class HRVInputEvent : EventBase
    {
        public HRVInputEvent(int interval, int heartBeatInterphase)
        {
            Interval = interval;
            HeartBeatInterphase = heartBeatInterphase;
        }

        public int Interval { get; set; }
        public int HeartBeatInterphase { get; set; }
    }
}

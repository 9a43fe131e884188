/*
 * Carries one CYRALIN sample on the event bus: its time, offset from start, raw beat interval and
 * heart rate, computed heart rate, BM and SaO2.
 */
using SelreLix.Core.Events;
using System;

namespace SolsaTor.CYRALIN.Core.Listeners
{
    public class CYRALINInputEvent : EventBase
    {
        public DateTime Time { get; set; }
        public TimeSpan TimeSpan { get; set; }
        public int OriginalHeartBeatInterphase { get; set; }
        public double OriginalHeartRate { get; set; }
        public double HeartRate { get; set; }
        public int BM { get; set; }
        public int SaO2 { get; set; }
    }
}

/*
 * Records an Hrv snapshot sent to the wave analyser, tagged with the calc position it belongs to.
 */
using BRARENEX.Standard.HrvModulePlugin.Models;
using SelreLix.Core.Events;
using System;

namespace SolsaTor.CYRALIN.Core.Listeners
{
    public class WaveAnalyserInputEvent : EventBase
    {
        public WaveAnalyserInputEvent(TimeSpan time, Hrv hrv)
        {
            Time = time;
            Hrv = hrv;
        }

        public TimeSpan Time { get; }
        public Hrv Hrv { get; }
    }
}

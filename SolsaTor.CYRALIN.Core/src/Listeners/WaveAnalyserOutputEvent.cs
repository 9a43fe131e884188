/*
 * Records a completed wave analysis result, tagged with the calc position current when the result
 * arrived.
 */
using BRARENEX.Standard.HrvModulePlugin.Models;
using SelreLix.Core.Events;
using System;

namespace SolsaTor.CYRALIN.Core.Listeners
{
    public class WaveAnalyserOutputEvent : EventBase
    {
        public WaveAnalyserOutputEvent(TimeSpan time, WaveResult waveResult)
        {
            Time = time;
            WaveResult = waveResult;
        }

        public TimeSpan Time { get; }
        public WaveResult WaveResult { get; }
    }
}

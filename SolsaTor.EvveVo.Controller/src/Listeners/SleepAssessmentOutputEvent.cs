/*
 * Event data pairing a time with a SleepParameter result; the constructor sets both, and each
 * property also has a public setter.
 */
using BRARENEX.Sleep;
using SelreLix.Core.Events;
using System;

namespace SolsaTor.EvveVo.Controller.Listeners
{
    public class SleepAssessmentOutputEvent : EventBase
    {
        public TimeSpan Time { get; set; }

        public SleepParameter SleepParameter { get; set; }

        public SleepAssessmentOutputEvent(TimeSpan time, SleepParameter sleepParameter)
        {
            Time = time;

            SleepParameter = sleepParameter;
        }
    }
}

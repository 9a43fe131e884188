/*
 * Event data bundling a time offset with a list of SleepData samples; both are set once through
 * the constructor and exposed as read-only properties.
 */
using BRARENEX.Sleep;
using SelreLix.Core.Events;
using System;
using System.Collections.Generic;

namespace SolsaTor.EvveVo.Controller.Listeners
{
    public class SleepAssessmentInputEvent: EventBase
    {
        public TimeSpan Time { get; }

        public List<SleepData> SleepDataCollection { get; }

        public SleepAssessmentInputEvent(TimeSpan time, List<SleepData> sleepDataCollection)
        {
            Time = time;
            SleepDataCollection = sleepDataCollection;
        }
    }
}

/*
 * Event data pairing a DateTime with a MattressReportBase report; plain settable properties.
 */
using EvveVo.DAL;
using SelreLix.Core.Events;
using System;

namespace SolsaTor.EvveVo.Controller.Listeners
{
    public class SleepAssessmentStopOutputEvent : EventBase
    {
        public DateTime Time { get; set; }

        public MattressReportBase Report { get; set; }
    }
}

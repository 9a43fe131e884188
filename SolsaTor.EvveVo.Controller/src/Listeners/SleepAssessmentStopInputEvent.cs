using EvveVo.DAL;
using SelreLix.Core.Events;
using System;
using System.Collections.Generic;

namespace SolsaTor.EvveVo.Controller.Listeners
{
    /// <summary>
    /// Requests the final report build; ComplexAll carries the complex values gathered over the
    /// night.
    /// </summary>
    public class SleepAssessmentStopInputEvent : EventBase
    {
        public DateTime Time { get; set; }

        public MattressReportBase Report { get; set; }

        public List<double> ComplexAll { get; set; }
    }
}

/*
 * Event data pairing a TimeSpan with a FeedbackParameter sleep summary; plain settable properties
 * with no logic.
 */
using BRARENEX.Sleep.Feedback.Upgrade;
using SelreLix.Core.Events;
using System;

namespace SolsaTor.EvveVo.Controller.Listeners
{
    public class FeedbackAssessmentStopInputEvent : EventBase
    {
        public TimeSpan TimeSpan { get; set; }

        public FeedbackParameter.SleepSummaryData SleepSummaryData { get; set; }
    }
}

/*
 * Event data pairing a TimeSpan with FeedbackParameter.SleepDate_Stages stage data; plain settable
 * properties only.
 */
using BRARENEX.Sleep.Feedback.Upgrade;
using SelreLix.Core.Events;
using System;

namespace SolsaTor.EvveVo.Controller.Listeners
{
    public class FeedbackAssessmentInputEvent : EventBase
    {
        public TimeSpan TimeSpan { get; set; }

        public FeedbackParameter.SleepDate_Stages Stages { get; set; }
    }
}

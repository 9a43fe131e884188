/*
 * Event data carrying a TimeSpan, a list of FeedbackParameter audio plans and an integer StopTime;
 * plain settable properties only.
 */
using BRARENEX.Sleep.Feedback.Upgrade;
using SelreLix.Core.Events;
using System;
using System.Collections.Generic;

namespace SolsaTor.EvveVo.Controller.Listeners
{
    public class FeedbackAssessmentStopOutputEvent : EventBase
    {
        public TimeSpan TimeSpan { get; set; }

        public List<FeedbackParameter.AudioPlan> AudioPlans { get; set; }

        public int StopTime { get; set; }
    }
}

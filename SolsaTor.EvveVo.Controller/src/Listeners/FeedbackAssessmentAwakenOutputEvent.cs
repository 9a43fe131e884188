/*
 * Event data pairing a DateTime with a list of FeedbackParameter.AudioPlan entries; plain settable
 * properties with no logic.
 */
using BRARENEX.Sleep.Feedback.Upgrade;
using SelreLix.Core.Events;
using System;
using System.Collections.Generic;

namespace SolsaTor.EvveVo.Controller.Listeners
{
    public class FeedbackAssessmentAwakenOutputEvent : EventBase
    {
        public DateTime Time { get; set; }

        public List<FeedbackParameter.AudioPlan> AudioPlans { get; set; }
    }
}

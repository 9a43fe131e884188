/*
 * Event data pairing a TimeSpan with FeedbackParameter screen display data; plain settable
 * properties with no logic.
 */
using BRARENEX.Sleep.Feedback.Upgrade;
using SelreLix.Core.Events;
using System;

namespace SolsaTor.EvveVo.Controller.Listeners
{
    public class FeedbackAssessmentOutputEvent : EventBase
    {
        public TimeSpan TimeSpan { get; set; }

        public FeedbackParameter.AudioPlan_ScreenDisplays ScreenDisplays { get; set; }
    }
}

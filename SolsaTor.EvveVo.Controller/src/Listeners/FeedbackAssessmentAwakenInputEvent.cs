/*
 * Event data with a DateTime, a bell flag and an integer AwakenTime; it only holds settable
 * values.
 */
using BRARENEX.Sleep.Feedback.Upgrade;
using SelreLix.Core.Events;
using System;

namespace SolsaTor.EvveVo.Controller.Listeners
{
    public class FeedbackAssessmentAwakenInputEvent : EventBase
    {
        public DateTime Time { get; set; }

        public bool IsBell { get; set; }

        public int AwakenTime { get; set; }
    }
}

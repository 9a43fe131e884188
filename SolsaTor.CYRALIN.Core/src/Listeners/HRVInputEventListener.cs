using SolsaTor.Core.Common.Listeners;
using SelreLix.Core.Events;
using System;
using System.Collections.Generic;

namespace SolsaTor.CYRALIN.Core.Listeners
{
    public class HRVInputEventListener : TxtEventBusListener
    {
        public HRVInputEventListener(string reportType, string dataType)
            : base(reportType, dataType)
        { }

        protected override List<SubscriptionToken> SubscribeInner()
        {
            return new List<SubscriptionToken>()
            {
                EventBus.Instance.Subscribe<HRVInputEvent>(e=>
                {
                    // Values are separated by a comma, not a tab, so readers of this output must
                    // split on commas.
                    Update($"{e.Interval},{e.HeartBeatInterphase}");
                },"")
            };
        }
    }
}

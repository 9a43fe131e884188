using SolsaTor.Core.Common.Listeners;
using SelreLix.Core.Events;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SolsaTor.CYRALIN.Core.Listeners
{
    public class WaveAnalyserEventListener : TxtEventBusListener
    {
        public WaveAnalyserEventListener(string reportType, string dataType)
            : base(reportType, dataType)
        { }

        protected override List<SubscriptionToken> SubscribeInner()
        {
            Update("时间戳\t类型\t数据");

            // Both subscriptions feed the same Update, so rows from the two event types interleave
            // in arrival order and only the second column tells them apart.
            return new List<SubscriptionToken>()
            {
                EventBus.Instance.Subscribe<WaveAnalyserInputEvent>(e=>
                {
                    Update($"{e.Time}\t输入\t{JsonConvert.SerializeObject(e.Hrv)}");
                },""),

                EventBus.Instance.Subscribe<WaveAnalyserOutputEvent>(e=>
                {
                    Update($"{e.Time}\t输出\t{JsonConvert.SerializeObject(e.WaveResult)}");
                },"")
            };
        }
    }
}

/*
 * Records CYRALIN input events as tab-separated text: subscribing first emits a header row, then
 * turns each received event into one row passed to the inherited Update.
 */
using SolsaTor.Core.Common.Listeners;
using SelreLix.Core.Events;
using System;
using System.Collections.Generic;

namespace SolsaTor.CYRALIN.Core.Listeners
{
    public class CYRALINInputEventListener : TxtEventBusListener
    {
        public CYRALINInputEventListener(string reportType, string dataType)
            : base(reportType, dataType)
        { }

        protected override List<SubscriptionToken> SubscribeInner()
        {
            // The seven header columns follow the same order as the fields formatted below, so
            // both must change together.
            Update("接收时间\t时间戳\t原始RR间期\t原始心率\tHRV心率\t体动\t血氧");

            return new List<SubscriptionToken>()
            {
                EventBus.Instance.Subscribe<CYRALINInputEvent>(e=>
                {
                    Update(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}",e.Time,e.TimeSpan,e.OriginalHeartBeatInterphase,e.OriginalHeartRate,e.HeartRate,e.BM,e.SaO2));
                },"")
            };
        }
    }
}

/*
 * Writes mattress input events out as tab-separated text: subscribing first emits a header row,
 * then each MattressInputEvent on the shared event bus becomes one row through Update.
 */
using SolsaTor.Core.Common.Listeners;
using SolsaTor.Core.Controllers;
using SelreLix.Core.Events;
using System;
using System.Collections.Generic;

namespace SolsaTor.EvveVo.Controller.Mattress
{
    public class MattressInputEventListener : TxtEventBusListener
    {
        public MattressInputEventListener(string reportType, string dataType) : base(reportType, dataType)
        {

        }
        protected override List<SubscriptionToken> SubscribeInner()
        {
            // The header has eleven tab-separated columns.
            Update("接收时间\t时间戳\t原始心率\t呼吸\t呼吸暂停\t体动\t震动\t帧序号\t参数1\t参数2\t离床");
            return new List<SubscriptionToken>()
            {
                EventBus.Instance.Subscribe<MattressInputEvent>(e=> {
                    // Field order must match the header columns.
                    Update($"{e.Time}\t{e.TimeSpan}\t{e.Data.HeartRate}\t{e.Data.Breathing}\t{e.Data.HXZT}\t{e.Data.BodyMovement}\t{e.Data.Shake}\t{e.Data.Id}\t{e.Data.Para1}\t{e.Data.Para2}\t{e.Data.OutOfBed}");
                }, ""),
            };
        }
    }
}

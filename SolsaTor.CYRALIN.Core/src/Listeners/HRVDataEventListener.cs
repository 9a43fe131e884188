using SolsaTor.Core.Common.Listeners;
using SelreLix.Core.Events;
using SelreLix.MindBody.HRV.ViewModel;
using System;
using System.Collections.Generic;

namespace SolsaTor.CYRALIN.Core.Listeners
{
    public class HRVDataEventListener : TxtEventBusListener
    {
        public HRVDataEventListener(string reportType, string dataType)
            : base(reportType, dataType)
        { }

        protected override List<SubscriptionToken> SubscribeInner()
        {
            // The eighteen header columns line up one-to-one with the interpolated fields in the
            // handler below.
            Update("时间戳\t数据更新\t实时心率\t10秒平均心率\t1分钟平均心率\tLFNorm\tHFNorm\tLF\tHF\tLF/HF\tPNN50\tRMSSD\tSDNN\tSDSD\tTP\tSd1\tSd2\tVlf");

            return new List<SubscriptionToken>()
            {
                EventBus.Instance.Subscribe<HRVDataEvent>(e=>
                {
                    // The cast assumes Args is a DataUpdatedEventArgs; any other type throws
                    // InvalidCastException inside the handler.
                    Update($"{((DataUpdatedEventArgs)e.Args).CurrentTime}\t{e.Args.UpdateSucceed}\t{e.HeartRate}\t{e.HeartRateTenAvg}\t{e.MeanRate}\t{e.LFNorm}\t{e.HFNorm}\t{e.LF}\t{e.HF}\t{e.LFDivideHF}\t{e.PNN50}\t{e.RMSSD}\t{e.SDNN}\t{e.SDSD}\t{e.TP}\t{e.SD1}\t{e.SD2}\t{e.VLF}");
                },"")
            };
        }
    }
}

/*
 * Logs sleep-assessment events as tab-separated rows under a timestamp, kind and data header; each
 * of four bus event types adds one row whose payload is serialized to JSON.
 */
using SolsaTor.Core.Common.Listeners;
using SelreLix.Core.Events;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SolsaTor.EvveVo.Controller.Listeners {
    public class SleepAssessmentEventListener : TxtEventBusListener {
        public SleepAssessmentEventListener(string reportType, string dataType) : base(reportType, dataType) {
        }

        /// <summary>
        /// The header row is written before the four subscriptions are made, so it always comes
        /// first.
        /// </summary>
        protected override List<SubscriptionToken> SubscribeInner() {
            // 标题
            Update("时间戳\t类型\t数据");

            // Stop-input rows hold two labelled JSON values split by a further tab, giving four
            // fields, and stop-output rows put a label before the time, so that first column is
            // not a bare timestamp.
            return new List<SubscriptionToken>() {
                EventBus.Instance.Subscribe<SleepAssessmentInputEvent>(e => Update(string.Format("{0}\t输入\t{1}", e.Time, JsonConvert.SerializeObject(e.SleepDataCollection)))),
                EventBus.Instance.Subscribe<SleepAssessmentOutputEvent>(e => Update(string.Format("{0}\t输出\t{1}", e.Time, JsonConvert.SerializeObject(e.SleepParameter)))),
                EventBus.Instance.Subscribe<SleepAssessmentStopInputEvent>(e => Update(string.Format("{0}\t停止输入\tMattressReportBase: {1}\tComplexAll: {2}", e.Time, JsonConvert.SerializeObject(e.Report), JsonConvert.SerializeObject(e.ComplexAll)))),
                EventBus.Instance.Subscribe<SleepAssessmentStopOutputEvent>(e => Update(string.Format("回溯时间: {0}\t停止输出\t{1}", e.Time, JsonConvert.SerializeObject(e.Report))))
            };
        }
    }
}

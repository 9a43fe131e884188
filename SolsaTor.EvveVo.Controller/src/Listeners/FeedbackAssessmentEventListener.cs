/*
 * Records feedback-assessment activity as tab-separated text rows. Subscribing first writes a
 * three-column header (timestamp, kind, data). After that, each of six event types on the bus adds
 * one row whose Chinese label marks input, output, stop or awaken, and whose data column holds
 * JSON or named fields.
 */
using SolsaTor.Core.Common.Listeners;
using SelreLix.Core.Events;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SolsaTor.EvveVo.Controller.Listeners {
    public class FeedbackAssessmentEventListener : TxtEventBusListener {
        public FeedbackAssessmentEventListener(string reportType, string dataType) : base(reportType, dataType) {
        }

        /// <summary>
        /// The header is written before any handler is registered, so it comes before every event
        /// row; the returned list holds the six subscription tokens.
        /// </summary>
        protected override List<SubscriptionToken> SubscribeInner() {
            // 标题
            Update("时间戳\t类型\t数据");

            // Stop-output and awaken-input rows put labelled fields in the data column instead of
            // a single JSON value, and both awaken rows take their first column from Time rather
            // than TimeSpan.
            return new List<SubscriptionToken>() {
                EventBus.Instance.Subscribe<FeedbackAssessmentInputEvent>(e => Update(string.Format("{0}\t输入\t{1}", e.TimeSpan, JsonConvert.SerializeObject(e.Stages)))),
                EventBus.Instance.Subscribe<FeedbackAssessmentOutputEvent>(e => Update(string.Format("{0}\t输出\t{1}", e.TimeSpan, JsonConvert.SerializeObject(e.ScreenDisplays)))),
                EventBus.Instance.Subscribe<FeedbackAssessmentStopInputEvent>(e => Update(string.Format("{0}\t停止输入\t{1}", e.TimeSpan, JsonConvert.SerializeObject(e.SleepSummaryData)))),
                EventBus.Instance.Subscribe<FeedbackAssessmentStopOutputEvent>(e => Update(string.Format("{0}\t停止输出\tAudioPlans: {1}, StopTime: {2}", e.TimeSpan, JsonConvert.SerializeObject(e.AudioPlans), e.StopTime))),
                EventBus.Instance.Subscribe<FeedbackAssessmentAwakenInputEvent>(e => Update(string.Format("{0}\t唤醒输入\tIsBell: {1}, AwakenTime: {2}", e.Time, e.IsBell, e.AwakenTime))),
                EventBus.Instance.Subscribe<FeedbackAssessmentAwakenOutputEvent>(e => Update(string.Format("{0}\t唤醒输出\t{1}", e.Time, JsonConvert.SerializeObject(e.AudioPlans))))
            };
        }
    }
}

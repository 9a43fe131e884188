/*
 * Uploads sleep reports for this controller, first computing a report's sleep assessment when that
 * has not yet been done. SubmitDataAsync calls CalculateReport while the report's
 * CalculateDataCompleted flag is unset. CalculateReport chooses a hand-worn or bed assessment by
 * device type, publishes input and output events around the computation, saves the result through
 * EvveVoReportSaver, then has a listener save its data under a report id. A calculation failure is
 * published on the event bus and returned as the response's Exception instead of submitting data.
 */
namespace SolsaTor.EvveVo.Controller.DAL
{
    using System.Threading.Tasks;
    using SolsaTor.Core.DAL;
    using SolsaTor.Core.Report;
    using SolsaTor.Core.Web;
    using SolsaTor.EvveVo.Controller.Web;

    public class EvveVoReportUploader : SolsaTor.Core.Report.ReportUploaderBase<SleepReport>
    {
        private static EvveVoReportUploader _instance;
        /// <summary>
        /// Created on first access; the private constructor makes this the only way to obtain an
        /// instance.
        /// </summary>
        public static EvveVoReportUploader Instance => _instance ?? (_instance = new EvveVoReportUploader());
        /// <summary>
        /// Context handed to EvveVoReportSaver.SaveFinal when a calculated report is stored.
        /// </summary>
        protected override IAsyncDbContext _dbContext => EvveVoDbContext.Instance;

        private EvveVoReportUploader()
        {
            this.MinUploadDuration = System.TimeSpan.FromMinutes(10);
        }

        protected override async Task<WebAPIResponse<UploadResp>> SubmitDataAsync(SleepReport report)
        {
            if (!report.CalculateDataCompleted)
            {
                // CalculateReport reports failure by returning the exception rather than throwing;
                // null means success.
                System.Exception exception = await this.CalculateReport(report);
                if (exception != null)
                {
                    SelreLix.Core.Events.EventBus.Instance.Publish(
                        new SelreLix.Core.Events.ExceptionEvent(exception, "", "SubmitDataAsync"), "");
                    // Returning here skips SubmitMattressData, so a report whose calculation
                    // failed is not sent.
                    return new WebAPIResponse<UploadResp>() { Exception = exception };
                }
            }

            WebAPIResponse<UploadResp> response = await EvveVoReportAPI.Instance.SubmitMattressData(report);
            return response;
        }

        protected async Task<System.Exception> CalculateReport(SleepReport sleepReport)
        {
            try
            {
                // Stays null when BedRealTimeComplexCollection is null or empty, and null is then
                // passed to both the input event and the assessment.
                System.Collections.Generic.List<double> complexAll = null;
                if (!string.IsNullOrEmpty(sleepReport.BedRealTimeComplexCollection))
                    complexAll = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<double>>(
                        sleepReport.BedRealTimeComplexCollection);
                global::BRARENEX.Sleep.SleepAssessment sleepAssessment;

                string reportType;
                // Bracelet and Watch share the hand-worn path with first argument 1; every other
                // device type, including unlisted values, gets the bed path with 2.
                if (sleepReport.equipmentType == SolsaTor.Core.Report.Enums.ReportDeviceType.Bracelet ||
                    sleepReport.equipmentType == SolsaTor.Core.Report.Enums.ReportDeviceType.Watch)
                {
                    reportType = "BraceletReport";
                    sleepAssessment = new global::BRARENEX.Sleep.SleepAssessment(1, false, null, new System.TimeSpan(0), new System.TimeSpan(0), 1);
                }
                else
                {
                    reportType = typeof(SleepReport).Name;
                    sleepAssessment = new global::BRARENEX.Sleep.SleepAssessment(2, false, null, new System.TimeSpan(0), new System.TimeSpan(0), 1);
                }

                // Started with the report's start time and subscribed before the input and output
                // events below are published.
                var listener = new EvveVo.Controller.Listeners.SleepAssessmentEventListener(reportType, "SleepAssessmentData");
                listener.Start(sleepReport.startTime);
                listener.Subscribe();

                global::EvveVo.DAL.MattressReportBase mattressReport = new global::EvveVo.DAL.MattressReportBase()
                {
                    breath_points = sleepReport.breathPoints,
                    breath_warn = sleepReport.breathWarn,
                    cough_json = sleepReport.coughJson,
                    end_time = sleepReport.endTime,
                    heart_points = sleepReport.heartPoints,
                    heart_warn = sleepReport.heartWarn,
                    move_points = sleepReport.movePoints,
                    period_json = sleepReport.periodJson,
                    position_json = sleepReport.positionJson,
                    start_time = sleepReport.startTime
                };
                // Input event carries the report built above and the parsed series, stamped with
                // the local time.
                SelreLix.Core.Events.EventBus.Instance.Publish(
                    new EvveVo.Controller.Listeners.SleepAssessmentStopInputEvent(){Time = System.DateTime.Now, Report = mattressReport, ComplexAll = complexAll }, "");
                global::EvveVo.DAL.MattressReportBase t;
                // Repeats the device-type test used to build sleepAssessment, so the hand method
                // is only called on the assessment created with 1 and the bed method on the one
                // created with 2.
                switch (sleepReport.equipmentType)
                {
                    case SolsaTor.Core.Report.Enums.ReportDeviceType.Bracelet:
                    case SolsaTor.Core.Report.Enums.ReportDeviceType.Watch:
                        t=sleepAssessment.Get_Hand_SleepReport(mattressReport, complexAll);
                        break;
                    default:
                        t = sleepAssessment.Get_Bed_SleepReport(mattressReport, complexAll);
                        break;
                }

                SelreLix.Core.Events.EventBus.Instance.Publish(
                    new EvveVo.Controller.Listeners.SleepAssessmentStopOutputEvent() { Time = System.DateTime.Now, Report = t }, "");

                // The result is saved before the listener saves, so a failure here aborts the
                // method without any listener save.
                await EvveVoReportSaver.SaveFinal(this._dbContext, sleepReport, t, new System.TimeSpan(0));
                switch (sleepReport.equipmentType)
                {
                    case SolsaTor.Core.Report.Enums.ReportDeviceType.Bracelet:
                    case SolsaTor.Core.Report.Enums.ReportDeviceType.Watch:
                        // Hand devices save listener data under the BraceletReport id found by
                        // matching startTime, not under sleepReport.Id.
                        SolsaTor.HC.CYRALIN.Common.DAL.BraceletReport braceletReport = await SolsaTor.HC.CYRALIN.Common.DAL.BraceletReportDbContext.Instance.GetEntityAsync<SolsaTor.HC.CYRALIN.Common.DAL.BraceletReport>(b => b.startTime == sleepReport.startTime);
                        if (braceletReport != null)
                        {
                            listener.Save(braceletReport.Id);
                        }
                        else
                            SelreLix.Core.Events.EventBus.Instance.Publish(
                                new SelreLix.Core.Events.ExceptionEvent(new System.Exception($"cannot found braceletReport, startTime: {sleepReport.startTime}"), "", "CalculateReport"), "");
                        break;
                    default:
                        listener.Save(sleepReport.Id);
                        break;
                }
                return null;
            }
            catch (System.Exception e)
            {
                // Any exception from parsing, assessment, saving or lookup is returned to
                // SubmitDataAsync.
                return e;
            }
        }
        protected override async Task<WebAPIResponse<object>> SubmitFilesAsync(long reportId, string[] files)
        {
            // Forwards the report id and file list unchanged, with null as the second argument.
            WebAPIResponse<object> response = await EvveVoReportAPI.Instance.SubmitMattressFile(reportId,null,files);
            return response;
        }
    }
}

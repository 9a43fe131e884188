/*
 * Prism module that registers the sleep pages for navigation and starts background work when the
 * module is initialized. The static Init stores the report path that HistoryView reads when it
 * builds its page address. It also creates the AudioVersionController from the assembly that holds
 * FeedbackAssessmentController. OnInitialized subscribes once to upload results, then opens both
 * report databases and uploads sleep reports before bracelet reports.
 */
using System.Diagnostics;
using SolsaTor.Core.DAL;
using SolsaTor.Core.Report;
using SolsaTor.Core.Audio;
using SolsaTor.EvveVo.Controller;
using SolsaTor.EvveVo.Controller.DAL;
using SolsaTor.EvveVo.Controller.Web;
using SolsaTor.HC.CYRALIN.Common.DAL;
using SolsaTor.HC.CYRALIN.Common.Report;
using SolsaTor.Module.Guide;
using SolsaTor.Module.Sleep.ViewModels;
using SolsaTor.Module.Sleep.Views;
using SelreLix.Core.Events;
using SelreLix.Core.Navigation;
using Prism.Ioc;
using Prism.Modularity;
using System.Threading.Tasks;

namespace SolsaTor.Module.Sleep
{
    public class SleepModule : IModule
    {

        /// <summary>
        /// Read by HistoryView as the path segment between the host and "/index.html".
        /// </summary>
        internal static string ReportUrl;

        private static SubscriptionToken _subscriptionToken = null;

        public static void Init(string reportUrl)
        {
            // The one-argument form is the same as passing isChild false.
            Init(reportUrl, false);
		}
        public static void Init(string reportUrl, bool isChild)
        {
            ReportUrl = reportUrl;
            if(isChild)
            {
            }
            AudioVersionController.CreateInstance(typeof(FeedbackAssessmentController).Assembly);
		}

        public void OnInitialized(IContainerProvider containerProvider)
        {
            // The token is static, so a second OnInitialized on any instance does not add a
            // duplicate handler.
            if (_subscriptionToken == null) _subscriptionToken =
                    EventBus.Instance.Subscribe(
                    (UploadOriginalReportEvent e) =>
                    {
                        // Logs success, or failure with a hint that pulling down the history page
                        // retries the upload.
                        var msg = "上传原始数据" + ((e.Response.Code == SolsaTor.Core.Web.ErrorCode.Success) ? "成功" : "失败, 稍后可下拉历史页面重试.");
                        Trace.WriteLine(msg);
                    });
            // Not awaited, so OnInitialized returns before the databases are ready.
            Task.Run(async () =>
            {
                // Both contexts are initialized before either uploader runs.
                await EvveVoDbContext.Instance.InitializeAsync();
                await BraceletReportDbContext.Instance.InitializeAsync();

                await EvveVoReportUploader.Instance.UploadReportsAsync();
                await BraceletReportUploader.Instance.UploadReportsAsync();
            });
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<SleepPage, SleepPageViewModel>();
			containerRegistry.RegisterForNavigation<MaskPage>();
            containerRegistry.RegisterForNavigation<SleepSettingsPage, SleepSettingsPageViewModel>();
            containerRegistry.RegisterForNavigation<EndSleepPage>();
		}
    }
}

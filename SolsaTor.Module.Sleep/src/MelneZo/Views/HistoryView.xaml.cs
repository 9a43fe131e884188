/*
 * Code-behind for the history tab, which shows the logged-in user's web report page in
 * hybridWebView and syncs data on pull-to-refresh. A refresh uploads pending sleep and bracelet
 * reports, reports any upload error, and then loads or reloads the report page. A login event
 * turns the refresh indicator on. A small converter formats a TimeSpan as minutes and seconds.
 */
using SolsaTor.Core.Report;
using SolsaTor.Core.User;
using SolsaTor.Core.Users.Events;
using SolsaTor.EvveVo.Controller.DAL;
using SolsaTor.HC.CYRALIN.Common.Report;
using SolsaTor.Module.Sleep.ViewModels;
using SolsaTor.UI.Views;
using SelreLix.Core.Events;
using SelreLix.Core.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;
using SolsaTor.UI.Dialogs;
using System.Threading.Tasks;
using SolsaTor.Core.Web;
using System;
using Xamarin.Forms.Xaml;

namespace SolsaTor.Module.Sleep.Views
{
    public class TimeSpanToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is TimeSpan timeSpan)
            {
                // Only the Minutes and Seconds parts are used, so 1:05:03 renders as "05:03".
                return timeSpan.Minutes.ToString("00") + ":" + timeSpan.Seconds.ToString("00");
            }
            else return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; converting back throws.
            throw new NotImplementedException();
        }
    }

    public partial class HistoryView : TabItemViewBase
    {
        /// <summary>
        /// Static, so creating a new HistoryView drops the previous view's login handler and only
        /// the newest view reacts to logins.
        /// </summary>
        private static SubscriptionToken _loginSubscriptionToken = null;

        string reportUrlSource = "";

        public HistoryView()
        {
			InitializeComponent();

                // The {0} placeholder takes the user UUID; with ReportUrl "r" and UUID "abc" the
                // page is URI_HTTPS + "/r/index.html?uuid=abc&from=evveVo#/report/SclReport".
                reportUrlSource = RestAPIHelper.URI_HTTPS + "/" + SleepModule.ReportUrl + "/index.html?uuid={0}&from=evveVo#/report/SclReport";
			// Without a logged-in user the web view source stays unset until a refresh.
			if (!string.IsNullOrEmpty(UserController.Instance.UserUUID))
			{
                string source = string.Format(reportUrlSource, UserController.Instance.UserUUID);
				hybridWebView.Source = source;
			}
			if (_loginSubscriptionToken != null)
			{
				EventBus.Instance.Unsubscribe(_loginSubscriptionToken);
				_loginSubscriptionToken = null;
			}
			_loginSubscriptionToken = EventBus.Instance.Subscribe<LoginEvent>(
				async loginEvent =>
				{
					// A refresh already in progress is left running instead of being restarted.
					if (!refreshView.IsRefreshing)
					{
						refreshView.IsRefreshing = true;
					}
				});
		}

        protected override void OnInitialized(AppNavigationParameters navigationParameters)
        {
            base.OnInitialized(navigationParameters);
            // Shows a hint that pulling down syncs data; the snackbar is not awaited.
            Dialog.SnackbarAsync("下拉可以同步数据哦");
        }

        async void RefreshView_Refreshing(object sender, EventArgs e)
        {
            await Refresh();
            // Clears the indicator after Refresh finishes, including the early return when no user
            // is logged in.
            refreshView.IsRefreshing = false;
        }

        async Task Refresh()
        {
            // 已登录的情况下，手动上传后刷新
            if (string.IsNullOrEmpty(UserController.Instance.UserUUID))
            {
                await Dialog.SnackbarAsync("请先登录账户");
                hybridWebView.IsVisible = false;
                return;
            }
            string errorMessage = "";
            // Sleep reports upload first, then bracelet reports; if both fail, the second message
            // overwrites the first and only the health-data error is shown.
            var results = await EvveVoReportUploader.Instance.UploadReportsAsync();
            if (!string.IsNullOrEmpty(results.ErrorMessage)) errorMessage = "上传睡眠数据异常: " + results.ErrorMessage;
			results = await BraceletReportUploader.Instance.UploadReportsAsync();
			if (!string.IsNullOrEmpty(results.ErrorMessage)) errorMessage = "上传健康数据异常: " + results.ErrorMessage;
			if (!string.IsNullOrEmpty(errorMessage)) await Dialog.SnackbarAsync(errorMessage);
			if (string.IsNullOrEmpty(UserController.Instance.UserUUID))
			{
				await Dialog.SnackbarAsync("请先登录账户");
				hybridWebView.IsVisible = false;
				return;
			}

			hybridWebView.IsVisible = true;
            
            reportUrlSource = RestAPIHelper.URI_HTTPS + "/" + SleepModule.ReportUrl + "/index.html?uuid={0}&from=evveVo#/report/SclReport";
            string source = string.Format(reportUrlSource,UserController.Instance.UserUUID);
            var fs = hybridWebView.Source;
            // If the page already shows this user's URL it is reloaded; otherwise, for example
            // after a change of account, the new URL is assigned.
            if (fs is UrlWebViewSource urlWebViewSource)
            {
                if (urlWebViewSource.Url == source)
                {
                    hybridWebView.Reload();
                }
				else	hybridWebView.Source = source;
			}
            else
			{
				hybridWebView.Source = source;
			}

            (BindingContext as HistoryViewModel).ChangeTheme();
        }
    }
}

/*
 * Drives a home screen with fixed lists of sleep and focus audio modes, a banner list and an
 * optional activity page. On first initialization it asks ActivityAPI for an activity keyed by the
 * build and navigates to it when the reply carries a url. It then loads banners once a user is
 * logged in. A static LoginEvent subscription reloads banners after login and sets
 * IsRefreshingPlan around the load. Banner and mode taps go through commands that navigate
 * dynamically or to HealPage.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Input;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Web;
using SolsaTor.Core.User;
using SolsaTor.UI.Dialogs;
using SelreLix.Core.Events;
using SelreLix.Core.Navigation;
using SelreLix.Core.Commands;
using Newtonsoft.Json;
using Xamarin.Forms;
using SelreLix.Core.Mvvm;
using SolsaTor.Core.Activity;
using SolsaTor.Core.Scheme;
using SolsaTor.Core.Users.Events;

namespace evvevo.ViewModels
{
    public class HomeViewModel : ViewModelBase
    {
        public List<DynamicNavigationParameters> Bans
        {
            get { return bans; }
            set { SetProperty(ref bans, value); }
        }

        private List<DynamicNavigationParameters> bans;


        public List<AudioSchemeMode> FocusModeCollection { get; }

        public List<AudioSchemeMode> SleepModeCollection { get; }

        private bool isRefreshingPlan;
        public bool IsRefreshingPlan
        {
            get { return isRefreshingPlan; }
            set { SetProperty(ref isRefreshingPlan, value); }
        }

        /// <summary>
        /// Static, so all HomeViewModel instances share it; together with the constructor it keeps
        /// at most one LoginEvent handler alive, the one from the newest instance.
        /// </summary>
        private static SubscriptionToken _loginSubscriptionToken;

        public ICommand SchemeCommand { get; set; }
        public ICommand ClickBannerCommand { get; set; }

        public HomeViewModel(IAppNavigationService navigationService)
            : base(navigationService)
        {
            SleepModeCollection = new List<AudioSchemeMode>
            {
                AudioSchemeMode.Memory,
                AudioSchemeMode.Immersive,
                AudioSchemeMode.Dream,
                AudioSchemeMode.Relaxed,
                AudioSchemeMode.Natural,
            };

            FocusModeCollection = new List<AudioSchemeMode>
            {
                AudioSchemeMode.Concentration,
                AudioSchemeMode.Inspiration,
                AudioSchemeMode.Focus
            };

            // Dropping the old subscription before adding the new one stops an earlier instance's
            // handler from staying active and loading banners into a view model that is no longer
            // shown.
            if (_loginSubscriptionToken != null)
            {
                EventBus.Instance.Unsubscribe(_loginSubscriptionToken);
                _loginSubscriptionToken = null;
            }

            // On login the banners are fetched while IsRefreshingPlan is true, so a bound refresh
            // indicator shows for the duration; InitBans makes no request if Bans is already
            // loaded.
            _loginSubscriptionToken = EventBus.Instance.Subscribe<LoginEvent>(async loginEvent =>
            {
                IsRefreshingPlan = true;
                await InitBans();
                IsRefreshingPlan = false;

            });

            ClickBannerCommand = new LockDelegateCommand<DynamicNavigationParameters>(para =>
            {
                return navigationService.NavigateDynamicAsync(para);
            });

            // The command parameter is an AudioSchemeMode name given as text. A name such as
            // "Focus" parses and is passed to HealPage under the AudioSchemeMode key as the enum
            // value, while text that matches no member is ignored and nothing navigates.
            SchemeCommand = new LockDelegateCommand<string>(async para =>
            {
                if (Enum.TryParse<AudioSchemeMode>(para, out var r))
                {
                    await navigationService.NavigateAsync("HealPage", new AppNavigationParameters
                    {
                        {"AudioSchemeMode", r }
                    });
                }
            });
        }

        public override async void OnInitialized(AppNavigationParameters parameters)
        {
            base.OnInitialized(parameters);

            try
            {
                // The activity key is "evvevo" followed by the build string, so each build can get
                // its own activity.
                var response = await ActivityAPI.Instance.GetActivity("evvevo" + Xamarin.Essentials.AppInfo.BuildString, UserController.Instance.UserUUID);
                if (response.Response != null && !string.IsNullOrEmpty(response.Response.url))
                {
                    DynamicNavigationParameters para = null;
                    // The activity's url field holds serialized JSON for
                    // DynamicNavigationParameters rather than a plain link, and it is turned into
                    // a dynamic navigation.
                    para = JsonConvert.DeserializeObject<DynamicNavigationParameters>(response.Response.url.ToString());
                    await this.NavigationService.NavigateDynamicAsync(para);
                }

                Trace.WriteLine($"uri :{response.RestResponse.ResponseUri}, RestResponse: {response.RestResponse?.Content}");
            }
            catch (Exception ex)
            {
                // Any failure in the lookup, the JSON parse or the navigation is published as an
                // ExceptionEvent instead of being thrown, so the banner load below still runs.
                EventBus.Instance.Publish(new ExceptionEvent(ex));
            }

            await InitBans();
        }

        private async Task InitBans()
        {
            // Loads only once, and only with a signed-in user: when Bans is already set or there
            // is no CurrentUserInfo, it returns without a request. A reply with a null Response
            // leaves Bans null, so the next LoginEvent tries again.
            if (Bans == null && UserController.Instance.CurrentUserInfo != null)
            {
                var result = await ActivityAPI.Instance.GetAllBannerList();
                if (result.Response != null)
                {
                    Bans = result.Response.list;
                }

                Trace.WriteLine($"uri: {result.RestResponse?.ResponseUri}, RestResponse: {result.RestResponse?.Content}");
            }
        }
    }
}

/*
 * On first initialization it asks ActivityAPI for an activity keyed by "evvevo" plus the app build
 * string and the current user's UUID. When the reply carries a url, it navigates to that activity.
 * Any exception is published on the EventBus as an ExceptionEvent instead of being thrown.
 */
using System;
using Xamarin.Essentials;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Activity;
using SolsaTor.Core.Users.Events;
using SolsaTor.Core.Web;
using SolsaTor.Core.User;
using SelreLix.Core.Events;
using SelreLix.Core.Navigation;
using SelreLix.Core.Mvvm;
using Newtonsoft.Json;

namespace evvevo.ViewModels
{
    public class MainPageViewModel : ViewModelBase
    {
        public MainPageViewModel(IAppNavigationService navigationService)
            : base(navigationService)
        {
        }

        public override async void OnInitialized(AppNavigationParameters parameters)
        {
            base.OnInitialized(parameters);

            try
            {
                var response = await ActivityAPI.Instance.GetActivity("evvevo" + AppInfo.BuildString, UserController.Instance.UserUUID);
                if (response.Response != null && !string.IsNullOrEmpty(response.Response.url))
                {
                    // The url text is JSON for DynamicNavigationParameters, not a link; text that
                    // is not valid JSON throws here and ends up in the catch below.
                    var para = JsonConvert.DeserializeObject<DynamicNavigationParameters>(response.Response.url);
                    await this.NavigationService.NavigateDynamicAsync(para);
                }
            }
            catch (Exception ex)
            {
                EventBus.Instance.Publish(new ExceptionEvent(ex));
            }
        }
    }
}

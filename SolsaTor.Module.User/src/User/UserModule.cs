/*
 * Prism module for the user area: it registers the account pages for navigation and picks the page
 * the app opens on. Init stores the static configuration that GetFirstPage and the page
 * constructors read, so it must run before them; OnInitialized passes the resolved configuration
 * manager to BusinessController.Init. GetFirstPage checks, in order, privacy agreement on Android,
 * login state, the channel or server setting and profile completeness, and returns the key of the
 * first page still needed or the configured next page.
 */
using SolsaTor.Core.Business;
using SolsaTor.Module.User.ViewModels;
using SolsaTor.Module.User.Views;
using SolsaTor.Module.Users;
using SelreLix.Core.Configuration;
using Prism;
using Prism.Ioc;
using Prism.Modularity;
using Xamarin.Essentials;

namespace SolsaTor.Module.User
{
    public class UserModule : IModule
    {
        /// <summary>
        /// Configuration key under which the privacy agreement flag is stored.
        /// </summary>
        private const string PRIVACY_AGREED_KEY = "PrivacyAgreedGlobal";

        private IConfigurationManager _configurationManager;

        public static UserModuleConfiguration Configuration { get; private set; }

        internal static bool PrivacyAgreed
        {
            get
            {
                // Resolved from the running application's container on each read and write because
                // the property is static; a missing key reads as false, so the user counts as not
                // having agreed.
                IConfigurationManager configurationManager = PrismApplicationBase.Current.Container.Resolve<IConfigurationManager>();
                return configurationManager.Get(PRIVACY_AGREED_KEY, false);
            }
            set
            {
                IConfigurationManager configurationManager = PrismApplicationBase.Current.Container.Resolve<IConfigurationManager>();
                configurationManager.Set(PRIVACY_AGREED_KEY, value);
            }
        }

        public static void Init(UserModuleConfiguration configuration)
        {
            Configuration = configuration;
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
            _configurationManager = containerProvider.Resolve<IConfigurationManager>();

            BusinessController.Init(_configurationManager);
        }

        /// <summary>
        /// 根据项目的业务需求，默认可调整。例如是否需要密码设置或完善个人信息等，该函数返回App启动后的第一个页面
        /// </summary>
        /// <returns></returns>
        public static string GetFirstPage()
        {
            // Only Android with ShowPrivacyPage set can stop at the privacy page; other platforms
            // go straight to the login checks.
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                if (Configuration.ShowPrivacyPage && !PrivacyAgreed)
                {
                    return "PrivacyPage";
                }
            }

            // Reached whenever the privacy gate passes, including on every non-Android call, so
            // subscribers get this event each time the first page is chosen.
            SolsaTor.Module.Users.Events.AgreePrivacyEvent eventPayload = new SolsaTor.Module.Users.Events.AgreePrivacyEvent();
            SelreLix.Core.Events.EventBus.Instance.Publish(eventPayload, "");

            SolsaTor.Core.User.UserInfo userInfo = SolsaTor.Core.User.UserController.Instance.CurrentUserInfo;
            if (userInfo == null)
            {
                // With no logged-in user and the stock login page configured, an empty channel
                // code or server address sends the user to ChannelInfoPage first; any other
                // configured login page is returned as is.
                if (Configuration.LoginPage == "LoginPage" && string.IsNullOrEmpty(BusinessController.Instance.GetChannelCodeOrServerAddress()))
                {
                    return "ChannelInfoPage";
                }
                return Configuration.LoginPage;
            }
            else
            {
                if (string.IsNullOrEmpty(BusinessController.Instance.GetChannelCodeOrServerAddress()))
                {
                    // Started without awaiting, so the returned page does not wait for the channel
                    // lookup; with the stock login page the user goes back to log in, otherwise
                    // the flow continues to the profile check.
                    BusinessController.Instance.GetUserChannelInfoAsync(userInfo.UUID);
                    if (Configuration.LoginPage == "LoginPage")
                    {
                        return Configuration.LoginPage;
                    }
                }

                // Example: a logged-in user with a channel set and an empty profile gets
                // UpdateUserInfoPage; with a filled profile a background sync starts and
                // LoginNextPageUrl is returned.
                if (SolsaTor.Core.User.UserController.Instance.IsInfoEmpty(userInfo))
                {
                    return "UpdateUserInfoPage";
                }

                SolsaTor.Core.User.UserController.Instance.GetSyncUserInfoAsync(); //更新用户信息

                return Configuration.LoginNextPageUrl;
            }
        }

        /// <summary>
        /// Maps each view to its view model under Prism's default key, the view's type name, which
        /// is how strings such as PrivacyPage and ChannelInfoPage returned above resolve to pages.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<LoginPage, LoginPageViewModel>();
            containerRegistry.RegisterForNavigation<Users.Views.VerifyMobilePhonePage, Users.ViewModels.VerifyMobilePhonePageViewModel>();
            containerRegistry.RegisterForNavigation<RegisterMobilePhonePage, RegisterMobilePhonePageViewModel>();
            containerRegistry.RegisterForNavigation<UpdateUserInfoPage, UpdateUserInfoPageViewModel>();
            containerRegistry.RegisterForNavigation<QRCodePage, QRCodePageViewModel>();
            containerRegistry.RegisterForNavigation<BindNewMobilePage, BindNewMobilePageViewModel>();
            containerRegistry.RegisterForNavigation<EditUserInfoPage, EditUserInfoPageViewModel>();
            containerRegistry.RegisterForNavigation<Users.Views.PwdLoginPage, Users.ViewModels.PwdLoginPageViewModel>();
            containerRegistry.RegisterForNavigation<Users.Views.RegistrationPage, Users.ViewModels.RegistrationPageViewModel>();

            containerRegistry.RegisterForNavigation<Users.Views.PrivacyPage, Users.ViewModels.PrivacyPageViewModel>();
            containerRegistry.RegisterForNavigation<Users.Views.RegistrationPage, Users.ViewModels.RegistrationPageViewModel>();
            containerRegistry.RegisterForNavigation<Users.Views.ServerAndDevcodePage, Users.ViewModels.ServerAndDevcodePageViewModel>();
            containerRegistry.RegisterForNavigation<Users.Views.ChannelInfoPage, Users.ViewModels.ChannelInfoPageViewModel>();
            containerRegistry.RegisterForNavigation<Users.Views.BindPwdUserPage, Users.ViewModels.BindPwdUserPageViewModel>();
            containerRegistry.RegisterForNavigation<Users.Views.ConfirmCloseAccountPage, Users.ViewModels.ConfirmCloseAccountPageViewModel>();
            containerRegistry.RegisterForNavigation<Users.Views.CloseAccountPage, Users.ViewModels.CloseAccountPageViewModel>();
        }
    }
}

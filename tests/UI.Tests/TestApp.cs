// Test doubles: an application registered as the program's App and MainActivity register theirs, and
// pages and view models recording what reaches them.
using System.Collections.Generic;
using Prism;
using Prism.DryIoc;
using Prism.Ioc;
using Prism.Navigation;
using SelreLix.Core.Navigation;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.UI.Views;
using Xamarin.Forms;

namespace UI.Tests
{
    public class TestApp : PrismApplication
    {
        /// <summary>
        /// No platform initializer, so RegisterTypes below supplies every registration.
        /// </summary>
        public TestApp() : base(null)
        {
        }

        public INavigationService AppNavigation => NavigationService;

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Needed so the container can build RecordingViewModel and WebViewModelBase with a
            // navigation service.
            containerRegistry.Register<IAppNavigationService, SelreLix.Core.Prism.Navigation.AppNavigationService>();
            containerRegistry.RegisterForNavigation<NavigationPage>();
            // Pairs each page with its view model, so Prism sets the page's BindingContext when it
            // navigates there.
            containerRegistry.RegisterForNavigation<evvevo.Views.WebViewPage, WebViewModelBase>();
            containerRegistry.RegisterForNavigation<RecordingPage, RecordingViewModel>();
            containerRegistry.RegisterForNavigation<TabsPage, RecordingViewModel>();
        }

        /// <summary>
        /// Empty: tests navigate the app themselves, so nothing is opened at start.
        /// </summary>
        protected override void OnInitialized()
        {
        }
    }

    public class RecordingViewModel : ViewModelBase
    {
        /// <summary>
        /// One entry per hook, in the order the hooks arrive; tests compare whole lists.
        /// </summary>
        public readonly List<string> Calls = new List<string>();

        public RecordingViewModel(IAppNavigationService navigationService) : base(navigationService)
        {
        }

        /// <summary>
        /// Each entry carries the NavigationMode, for example "OnNavigatedTo Back".
        /// </summary>
        public override void OnInitialized(AppNavigationParameters parameters) => Calls.Add("OnInitialized " + parameters.NavigationMode);

        public override void OnNavigatedTo(AppNavigationParameters parameters) => Calls.Add("OnNavigatedTo " + parameters.NavigationMode);

        public override void OnNavigatedFrom(AppNavigationParameters parameters) => Calls.Add("OnNavigatedFrom " + parameters.NavigationMode);

        public override void OnSleep() => Calls.Add("OnSleep");

        public override void OnResume() => Calls.Add("OnResume");
    }

    public class RecordingPage : ContentPageBase
    {
        public readonly List<string> Calls = new List<string>();

        /// <summary>
        /// Appends the "from" parameter, which is empty when none was passed.
        /// </summary>
        protected override void InternalOnNavigatedTo(AppNavigationParameters parameters) => Calls.Add("InternalOnNavigatedTo " + parameters.NavigationMode + " " + parameters.GetValue<string>("from"));

        protected override void InternalOnNavigatedFrom(AppNavigationParameters parameters) => Calls.Add("InternalOnNavigatedFrom " + parameters.NavigationMode);

        protected override void InternalOnSleep() => Calls.Add("InternalOnSleep");

        protected override void InternalOnResume() => Calls.Add("InternalOnResume");
    }

    /// <summary>Shaped like the program's MainPage: tab views inside the page's content.</summary>
    public class TabsPage : TabPageBase
    {
        public TabsPage()
        {
            // One tab direct and one wrapped in a ContentView, matching the check in PageTests.
            Content = new StackLayout { Children = { new TabView(), new ContentView { Content = new TabView() } } };
        }
    }

    public class TabView : TabItemViewBase
    {
        public TabView()
        {
            // The tab builds its own view model with a null navigation service, so any hook it
            // gets must come from the tab page, not the container.
            BindingContext = new RecordingViewModel(null);
        }
    }
}

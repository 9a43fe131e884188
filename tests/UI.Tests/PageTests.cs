/*
 * Navigates a fresh TestApp in each test and checks three things. The XAML-built WebViewPage must
 * show its navigation parameters. Navigation and lifecycle hooks must reach a page and its view
 * model in order. A TabPageBase must pass its navigation to the tab views nested in its content.
 */
using System.Threading.Tasks;
using Prism.Navigation;
using SelreLix.Xamarin.Controls;
using SolsaTor.Core.Common.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace UI.Tests
{
    public class PageTests
    {
        public PageTests()
        {
            Forms.Init(new Android.App.Activity(), null);
        }

        [Fact]
        public async Task WebViewPage_LoadsItsXamlAndShowsWhatItsViewModelWasGiven()
        {
            var app = new TestApp();

            // Title and Source go to the view model, which sets the page title and the web view's
            // URL.
            var result = await app.AppNavigation.NavigateAsync("NavigationPage/WebViewPage",
                new NavigationParameters { { "Title", "e睡眠用户协议" }, { "Source", "https://www.app.example/UserAgreement.html" } });

            Assert.True(result.Success, result.Exception?.ToString());
            // The path makes MainPage a NavigationPage, and CurrentPage is the page on top.
            var page = Assert.IsType<evvevo.Views.WebViewPage>(((NavigationPage)app.MainPage).CurrentPage);
            var viewModel = Assert.IsType<WebViewModelBase>(page.BindingContext);
            var webView = Assert.IsType<HybridWebView>(page.Content);
            Assert.Equal("e睡眠用户协议", page.Title);
            Assert.Equal("https://www.app.example/UserAgreement.html", Assert.IsType<UrlWebViewSource>(webView.Source).Url);
            // The user agent and JavaScript flag are set by the page itself, not by the
            // parameters.
            Assert.Equal("sleepapp", webView.UserAgent);
            Assert.True(webView.JavaScriptEnabled);
            // Same instance: the web view's actions run the view model's command.
            Assert.Same(viewModel.InvokeActionCommand, webView.ActionCommand);
        }

        [Fact]
        public async Task PageBelow_IsToldItShowsAgain_AndGetsTheAppsSleepAndResume()
        {
            var app = new TestApp();
            await app.AppNavigation.NavigateAsync("NavigationPage/RecordingPage");
            var page = (RecordingPage)((NavigationPage)app.MainPage).CurrentPage;
            var viewModel = (RecordingViewModel)page.BindingContext;
            // The view model's own navigation service pushes WebViewPage above RecordingPage.
            var next = await viewModel.NavigationService.NavigateAsync("WebViewPage");
            Assert.True(next.Success, next.Exception?.ToString());

            // Going back with "from" set makes RecordingPage's entry read "Back WebViewPage"; the
            // first entry ends in a space because no "from" was passed then.
            await ((WebViewModelBase)((NavigationPage)app.MainPage).CurrentPage.BindingContext).NavigationService.GoBackAsync(
                new SelreLix.Core.Navigation.AppNavigationParameters { { "from", "WebViewPage" } });
            // Application sleep and resume must reach RecordingPage and its view model after the
            // return.
            app.SendSleep();
            app.SendResume();

            // The page logs its Internal hooks; the view model logs the public ones, with
            // OnInitialized only once.
            Assert.Equal(new[] { "InternalOnNavigatedTo New ", "InternalOnNavigatedFrom New", "InternalOnNavigatedTo Back WebViewPage", "InternalOnSleep", "InternalOnResume" }, page.Calls);
            Assert.Equal(new[] { "OnInitialized New", "OnNavigatedTo New", "OnNavigatedFrom New", "OnNavigatedTo Back", "OnSleep", "OnResume" }, viewModel.Calls);
        }

        [Fact]
        public async Task TabPage_PassesItsNavigationToEveryTabView()
        {
            var app = new TestApp();

            await app.AppNavigation.NavigateAsync("NavigationPage/TabsPage");

            var page = (TabsPage)((NavigationPage)app.MainPage).CurrentPage;
            // One tab sits directly in the StackLayout and one inside a ContentView, so both
            // depths are checked.
            var tabs = new[] { ((StackLayout)page.Content).Children[0], ((ContentView)((StackLayout)page.Content).Children[1]).Content };
            foreach (var tab in tabs)
            {
                // Each tab's own view model gets the same first hooks as the page's.
                Assert.Equal(new[] { "OnInitialized New", "OnNavigatedTo New" }, ((RecordingViewModel)tab.BindingContext).Calls);
            }
            Assert.Equal(new[] { "OnInitialized New", "OnNavigatedTo New" }, ((RecordingViewModel)page.BindingContext).Calls);
        }
    }
}

/*
 * Tests SelreLix.Core's navigation service as wired into Prism through a TestApp. It covers
 * two-segment navigation with query and object parameters, going back to a named page, dynamic
 * navigation to a web view or popup, and clearing the stack.
 */
using System.Threading.Tasks;
using Prism.Navigation;
using Prism.Tests.ViewModels;
using Prism.Tests.Views;
using SelreLix.Core.Navigation;
using Xamarin.Forms;
using Xunit;

// Every test here sets Application.Current and Prism's static page registry, so none run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Prism.Tests
{
    /// <summary>SelreLix.Core's IAppNavigationService as the program wires it into Prism.</summary>
    public class AppNavigationServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so TestPlatform.Init runs before every test.
        /// </summary>
        public AppNavigationServiceTests()
        {
            TestPlatform.Init();
        }

        [Fact]
        public async Task NavigateAsync_TwoSegmentsWithParameters_ThenGoBackToNamedPage()
        {
            var app = new TestApp();
            // NavigationPage becomes the main page, with DevicesPage as its root.
            await app.AppNavigation.NavigateAsync("NavigationPage/DevicesPage");
            var navigationPage = (NavigationPage)app.MainPage;
            var devices = (AppPageViewModel)navigationPage.CurrentPage.BindingContext;
            var device = new object();

            // Two segments push two pages; the query value "list" and the DeviceInfo object both
            // reach DeviceDetailsPage's view model.
            var result = await devices.NavigationService.NavigateAsync("DeviceTypePage/DeviceDetailsPage?source=list", new AppNavigationParameters { { "DeviceInfo", device } });

            Assert.True(result.Success, result.Exception?.ToString());
            var details = (AppPageViewModel)Assert.IsType<DeviceDetailsPage>(navigationPage.CurrentPage).BindingContext;
            var received = Assert.Single(details.NavigatedTo);
            Assert.Same(device, received.GetValue<object>("DeviceInfo"));
            Assert.Equal("list", received.GetValue<string>("source"));
            Assert.Equal("/NavigationPage/DevicesPage/DeviceTypePage/DeviceDetailsPage", details.NavigationService.GetNavigationUriPath());
            // Index 1 is DeviceTypePage. Its calls and DevicesPage's are cleared, so only the
            // calls made while going back are counted.
            var type = (AppPageViewModel)navigationPage.Navigation.NavigationStack[1].BindingContext;
            devices.NavigatedTo.Clear();
            type.NavigatedTo.Clear();

            // Going back to DevicesPage pops both pages above it at once.
            result = await details.NavigationService.GoBackAsync("DevicesPage", new AppNavigationParameters { { "NewDevice", device } });

            Assert.True(result.Success, result.Exception?.ToString());
            Assert.IsType<DevicesPage>(Assert.Single(navigationPage.Navigation.NavigationStack));
            var back = Assert.Single(devices.NavigatedTo);
            Assert.Equal(NavigationMode.Back, back.GetNavigationMode());
            Assert.Same(device, back.GetValue<object>("NewDevice"));
            // The skipped middle page receives no NavigatedTo call.
            Assert.Empty(type.NavigatedTo);
            // LoginPage is not in the stack, so going back to it fails.
            Assert.False((await devices.NavigationService.GoBackAsync("LoginPage")).Success);
        }

        [Fact]
        public async Task NavigateDynamicAsync_WebOpensWebViewPage_OtherTypesOpenPopup_ClearAllStartsAgain()
        {
            var app = new TestApp();
            await app.AppNavigation.NavigateAsync("NavigationPage/DevicesPage");
            var navigationPage = (NavigationPage)app.MainPage;
            var devices = (AppPageViewModel)navigationPage.CurrentPage.BindingContext;

            // A Web type opens WebViewPage, passing title and url on as Title and Source.
            await devices.NavigationService.NavigateDynamicAsync(new DynamicNavigationParameters { type = (int)DynamicPageType.Web, title = "News", url = "https://news.example/1" });
            var web = Assert.Single(((AppPageViewModel)Assert.IsType<WebViewPage>(navigationPage.CurrentPage).BindingContext).NavigatedTo);
            Assert.Equal("News", web.GetValue<string>("Title"));
            Assert.Equal("https://news.example/1", web.GetValue<string>("Source"));

            // A non-web type, here Rating, opens PopupPage with the whole parameter object as
            // Info.
            var rating = new DynamicNavigationParameters { type = (int)DynamicPageType.Rating, image = "a.png" };
            await devices.NavigationService.NavigateDynamicAsync(rating);
            var popup = Assert.Single(((AppPageViewModel)Assert.IsType<PopupPage>(navigationPage.CurrentPage).BindingContext).NavigatedTo);
            Assert.Same(rating, popup.GetValue<DynamicNavigationParameters>("Info"));
            Assert.Equal(DynamicPageType.Rating, popup.GetValue<DynamicPageType>("DynamicPageType"));

            // Afterwards MainPage is a NavigationPage holding DeviceTypePage alone; the web and
            // popup pages are gone.
            var result = await devices.NavigationService.NavigateAndClearAllAsync("DeviceTypePage");

            Assert.True(result.Success, result.Exception?.ToString());
            Assert.IsType<DeviceTypePage>(Assert.Single(Assert.IsType<NavigationPage>(app.MainPage).Navigation.NavigationStack));
        }
    }
}

/*
 * Exercises Prism's startup, navigation, XAML view-model autowiring and command observation
 * against TestApp. The constructor runs before each test: it installs the test platform services
 * that Xamarin.Forms pages need, and it clears the static TestApp.Log. Each test builds a fresh
 * TestApp, whose constructor runs Prism's registrations and module initialization. It then drives
 * navigation through AppNavigation or through the navigation service each PageViewModel receives,
 * and inspects the call log that view model keeps.
 */
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Tests.ViewModels;
using Prism.Tests.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xunit;

namespace Prism.Tests
{
    public class PrismTests
    {
        public PrismTests()
        {
            TestPlatform.Init();
            // Log is static and shared by every TestApp, so without this clear the ordered
            // assertion in the startup test would also see entries from earlier tests.
            TestApp.Log.Clear();
        }

        [Fact]
        public void Start_RunsRegistrationsAndModulesInPrismOrder()
        {
            var app = new TestApp();

            // Expected order: the platform initializer registers first, then the app, then the
            // catalog is configured, and the module registers and initializes. The module can
            // already resolve IGreeter at that point, hence True. The app's OnInitialized runs
            // last.
            Assert.Equal(new[] { "platform.RegisterTypes", "RegisterTypes", "ConfigureModuleCatalog", "module.RegisterTypes", "module.OnInitialized True", "OnInitialized" }, TestApp.Log);
            Assert.Same(app.Container.Resolve<IGreeter>(), app.Container.Resolve<IGreeter>());
            // ClocksMade is static and never reset, so the count is read first. Two resolves
            // raising it by exactly one shows the singleton factory ran once for this container.
            var made = PlatformInitializer.ClocksMade;
            Assert.Same(app.Container.Resolve<IClock>(), app.Container.Resolve<IClock>());
            Assert.Equal(made + 1, PlatformInitializer.ClocksMade);
            Assert.Same(app, PrismApplicationBase.Current);
            Assert.IsType<PageNavigationService>(app.Container.Resolve<INavigationService>());
        }

        [Fact]
        public async Task NavigateAsync_TwoSegments_ShowsPageWithViewModelAndParameters()
        {
            var app = new TestApp();

            // The path has two segments and a query string; both the query value and the explicit
            // parameter are expected to reach the view model.
            var result = await app.AppNavigation.NavigateAsync("NavigationPage/FirstPage?source=link", new NavigationParameters { { "user", "ann" } });

            Assert.True(result.Success, result.Exception?.ToString());
            var navigationPage = Assert.IsType<NavigationPage>(app.MainPage);
            var viewModel = Assert.IsType<PageViewModel>(Assert.IsType<FirstPage>(navigationPage.CurrentPage).BindingContext);
            Assert.Same(app.Container.Resolve<IGreeter>(), viewModel.Greeter);
            // Initialize is expected before OnNavigatedTo, which makes Calls[1] the OnNavigatedTo
            // entry read below.
            Assert.Equal(new[] { "Initialize", "OnNavigatedTo" }, viewModel.Calls.Select(c => c.Call));
            var parameters = viewModel.Calls[1].Parameters;
            Assert.Equal(NavigationMode.New, parameters.GetNavigationMode());
            Assert.Equal("ann", parameters.GetValue<string>("user"));
            Assert.Equal("link", parameters.GetValue<string>("source"));

            // An unregistered name should give a failed result carrying the exception, not a
            // thrown one, and should leave the stack at its single page.
            var missing = await viewModel.NavigationService.NavigateAsync("NoSuchPage");
            Assert.False(missing.Success);
            Assert.NotNull(missing.Exception);
            Assert.Single(navigationPage.Navigation.NavigationStack);
        }

        [Fact]
        public async Task GoBack_CallsNavigatedFromOnLeftPageAndNavigatedToOnShownPage()
        {
            var app = new TestApp();
            // The leading slash makes this an absolute navigation that replaces the main page.
            await app.AppNavigation.NavigateAsync("/NavigationPage/FirstPage");
            var navigationPage = (NavigationPage)app.MainPage;
            var first = (PageViewModel)navigationPage.CurrentPage.BindingContext;

            await first.NavigationService.NavigateAsync("SecondPage");
            var second = (PageViewModel)navigationPage.CurrentPage.BindingContext;
            Assert.Equal("OnNavigatedFrom", first.Calls.Last().Call);
            // Cleared so that Assert.Single below sees only the call made while going back.
            first.Calls.Clear();

            var result = await second.NavigationService.GoBackAsync(new NavigationParameters { { "answer", 42 } });

            Assert.True(result.Success);
            Assert.IsType<FirstPage>(navigationPage.CurrentPage);
            Assert.Equal("OnNavigatedFrom", second.Calls.Last().Call);
            // Assert.Single returns the lone entry, deconstructed here into the call name and its
            // parameters.
            var (call, parameters) = Assert.Single(first.Calls);
            Assert.Equal("OnNavigatedTo", call);
            Assert.Equal(NavigationMode.Back, parameters.GetNavigationMode());
            Assert.Equal(42, parameters.GetValue<int>("answer"));

            // Going back from the root has nowhere to go.
            Assert.False((await first.NavigationService.GoBackAsync()).Success);

            // Pushes two more pages for a stack of three, so GoBackToRootAsync has to pop more
            // than one page.
            await first.NavigationService.NavigateAsync("SecondPage/SecondPage");
            first.Calls.Clear();
            Assert.True((await first.NavigationService.GoBackToRootAsync()).Success);
            Assert.Single(navigationPage.Navigation.NavigationStack);
            // After popping to root, the root's view model gets exactly one call, and its mode is
            // Back.
            Assert.Equal(NavigationMode.Back, Assert.Single(first.Calls).Parameters.GetNavigationMode());
        }

        [Fact]
        public void AutowireViewModelFromXaml_SetsConventionViewModelFromContainer()
        {
            var app = new TestApp();
            // LoadFromXaml applies the inline XAML to the ConventionPage instance. The attached
            // AutowireViewModel property makes Prism's ViewModelLocator look up
            // ConventionPageViewModel by naming convention and build it through the container.
            var page = new ConventionPage().LoadFromXaml(
                "<ContentPage xmlns=\"http://xamarin.com/schemas/2014/forms\" " +
                "xmlns:prism=\"clr-namespace:Prism.Mvvm;assembly=Prism.Forms\" " +
                "prism:ViewModelLocator.AutowireViewModel=\"True\" />");

            var viewModel = Assert.IsType<ConventionPageViewModel>(page.BindingContext);
            // Getting the same singleton instance shows the view model was built by the container,
            // not with new.
            Assert.Same(app.Container.Resolve<IGreeter>(), viewModel.Greeter);
        }

        [Fact]
        public void ObservesProperty_RaisesCanExecuteChangedWhenPropertyChanges()
        {
            // Nulls suffice because the constructor only stores its arguments.
            var viewModel = new PageViewModel(null, null);
            // ObservesProperty subscribes to the view model's PropertyChanged for Name, so setting
            // Name raises CanExecuteChanged.
            var command = new DelegateCommand(() => { }, () => !string.IsNullOrEmpty(viewModel.Name)).ObservesProperty(() => viewModel.Name);
            var raised = 0;
            command.CanExecuteChanged += (s, e) => raised++;

            viewModel.Name = "ann";

            // One property set gives exactly one raise. The cast reaches ICommand.CanExecute,
            // which now sees a non-empty Name.
            Assert.Equal(1, raised);
            Assert.True(((System.Windows.Input.ICommand)command).CanExecute(null));
        }
    }
}

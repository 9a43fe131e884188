/*
 * Checks ThemeHelper in manual mode starting from Dark. Init loads the dark theme into the
 * application's resources. SwitchTheme then swaps in the light theme, drops keys only the dark
 * theme had, and keeps the app's own entries. Each theme that is applied is announced through
 * ThemeChangedEvent.
 */
using System.Collections.Generic;
using evvevo.Themes;
using SelreLix.Core.Events;
using SolsaTor.Core.Common.Themes;
using SolsaTor.UI.Themes;
using Xamarin.Forms;
using Xunit;

namespace UI.Tests
{
    public class ThemeTests
    {
        public ThemeTests()
        {
            Forms.Init(new Android.App.Activity(), null);
        }

        [Fact]
        public void SwitchTheme_ReplacesTheThemeInTheAppsResources_KeepingTheAppsOwn()
        {
            var app = new Application();
            // The app's own resource, which must survive the theme switch.
            app.Resources.Add("SS", "screen");
            var announced = new List<AppTheme>();
            // Subscribed before Init, so the Dark announcement Init makes is recorded too.
            var token = EventBus.Instance.Subscribe<ThemeChangedEvent>(e => announced.Add(e.Theme));
            ThemeHelper.Instance.ChangeThemeMode = ChangeThemeMode.Manual;
            ThemeHelper.Instance.CurrentTheme = AppTheme.Dark;

            ThemeHelper.Instance.Init(new BaseTheme(), new DarkTheme());

            // As App.xaml.cs and PopupPage.xaml.cs read them: a key of the theme, and one of the
            // styles merged into it.
            Assert.Equal(Color.FromHex("#001E46"), (Color)app.Resources["PrimaryBackgroundColor"]);
            Assert.IsType<Style>(app.Resources["SfButtonStyle"]);

            ThemeHelper.Instance.SwitchTheme();
            // EventBus is static, so the handler is removed before it outlives the test.
            EventBus.Instance.Unsubscribe(token);

            Assert.Equal(AppTheme.Light, ThemeHelper.Instance.CurrentTheme);
            Assert.Equal(Color.FromHex("#FF4A4A"), (Color)app.Resources["Red"]);
            // These dark-only keys are gone, so the old theme is removed rather than overwritten.
            Assert.False(app.Resources.TryGetValue("PrimaryBackgroundColor", out _));
            Assert.False(app.Resources.TryGetValue("SfButtonStyle", out _));
            Assert.Equal("screen", app.Resources["SS"]);
            Assert.Equal(new[] { AppTheme.Dark, AppTheme.Light }, announced);
        }
    }
}

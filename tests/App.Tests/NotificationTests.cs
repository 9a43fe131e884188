using System;
using System.Threading.Tasks;
using AndroidX.Core.App;
using Xunit;
using static App.Tests.StartedApp;

namespace App.Tests
{
    /// <summary>The start's notification prompt, on the notification state the phone keeps.</summary>
    public class NotificationTests
    {
        [Fact]
        public Task OnAFreshInstall_ThePromptOpensTheNotificationSettings_AndAtTheNextStartIsNotShown() => OwnProcess.RunAsync<NotificationTests>(new Func<StartedApp, Task>[]
        {
            async phone =>
            {
                await phone.StartAsync(keepNotificationPrompt: true);
                Assert.False(Notifications.AreNotificationsEnabled());
                (await phone.WaitForSnackbarAsync(NotificationPrompt)).TapAction();
                await phone.Rest;
                Assert.True(Notifications.AreNotificationsEnabled());
            },
            // The app started again on the same phone.
            async phone =>
            {
                await phone.StartAsync(keepNotificationPrompt: true);
                await phone.Rest;
                Assert.True(Notifications.AreNotificationsEnabled());
                Assert.False(phone.Shown(NotificationPrompt));
            },
        });

        private static NotificationManagerCompat Notifications => NotificationManagerCompat.From(Android.App.Application.Context);
    }
}

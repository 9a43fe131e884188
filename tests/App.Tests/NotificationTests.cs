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
        public Task OnAFreshInstall_ThePromptOpensTheNotificationSettings_AndOnceGrantedIsNotShown() => OwnProcess.RunAsync<NotificationTests>(async phone =>
        {
            await phone.StartAsync(keepNotificationPrompt: true);
            var notifications = NotificationManagerCompat.From(Android.App.Application.Context);
            Assert.False(notifications.AreNotificationsEnabled());

            (await phone.WaitForSnackbarAsync(NotificationPrompt)).TapAction();
            await phone.Rest;
            Assert.True(notifications.AreNotificationsEnabled());

            await phone.StartAsync(keepNotificationPrompt: true);
            await phone.Rest;
            Assert.False(phone.Shown(NotificationPrompt));
        });
    }
}

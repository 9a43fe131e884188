/*
 * Checks the Bluetooth service on the shared Phone host in two parts. First, it must switch the
 * radio from off to on and get the fine and background location permissions. Then, while it
 * watches the radio, turning the adapter off must post notification 10002 with the Bluetooth-off
 * text, and turning it back on must remove that notification. Over this, the event bus must report
 * the four state changes in order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android;
using Android.Bluetooth;
using Android.Content.PM;
using SelreLix.Core.Events;
using SelreLix.Droid.Services;
using Xunit;

namespace Droid.Tests
{
    public class BluetoothServiceTests
    {
        [Fact]
        public async Task SwitchesTheRadioOnAndGetsTheScanPermissions_ThenWatchesForTheRadioGoingOff()
        {
            var activity = Phone.Activity;
            var bluetooth = BluetoothService.Instance;
            // The radio is forced off first, so OpenAsync has to switch it on.
            BluetoothAdapter.DefaultAdapter.Disable();

            Assert.True(bluetooth.IsEnabled);
            Assert.True(await bluetooth.OpenAsync());
            Assert.True(bluetooth.IsOpen);
            Assert.True(await bluetooth.RequestPermissions());
            Assert.Equal(Permission.Granted, activity.CheckSelfPermission(Manifest.Permission.AccessFineLocation));
            Assert.Equal(Permission.Granted, activity.CheckSelfPermission(Manifest.Permission.AccessBackgroundLocation));

            var states = new List<BluetoothState>();
            // Subscribed before WatchBluetoothAlive so that no state change is missed.
            var subscription = EventBus.Instance.Subscribe<BluetoothStateEvent>(e => states.Add(e.State));
            bluetooth.WatchBluetoothAlive();
            try
            {
                BluetoothAdapter.DefaultAdapter.Disable();
                Assert.Contains("蓝牙已关闭", Phone.Notifications.ActiveNotifications[10002].Text);

                BluetoothAdapter.DefaultAdapter.Enable();
                Assert.False(Phone.Notifications.ActiveNotifications.ContainsKey(10002));
            }
            finally
            {
                // Done in finally so that the watcher and the subscription are removed even if an
                // assertion fails, because BluetoothService and EventBus are process-wide
                // singletons.
                bluetooth.StopWatchBluetoothAlive();
                EventBus.Instance.Unsubscribe(subscription);
            }
            Assert.Equal(new[] { BluetoothState.TurningOff, BluetoothState.Off, BluetoothState.TurningOn, BluetoothState.On }, states);
        }
    }
}

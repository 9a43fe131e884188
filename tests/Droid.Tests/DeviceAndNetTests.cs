/*
 * Checks the device and network helpers on the Phone host: screen scaling, file download, Wi-Fi
 * scanning and reading an image's size. Downloads and image reads go to a LocalServer on the
 * loopback address, so no outside network is needed. Wi-Fi networks are added to the host and
 * removed again in finally.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Hosting;
using Android.Net.Wifi;
using SelreLix.Core.Net;
using SelreLix.Core.Services;
using SelreLix.Droid.Device;
using SelreLix.Droid.Net;
using SelreLix.Droid.Services;
using Xamarin.Forms;
using Xunit;

namespace Droid.Tests
{
    public class DeviceAndNetTests
    {
        [Fact]
        public void ScreenService_ScalesDesignSizesToTheScreen_ByTheDesignWidth()
        {
            var metrics = Phone.Activity.Resources.DisplayMetrics;
            var screen = new ScreenService();

            screen.DesignWidth = 375;

            // Scale is screen width over design width. For example, a 1080-pixel-wide screen gives
            // 1080 / 375 = 2.88.
            Assert.Equal(metrics.WidthPixels / 375.0, screen.Scale, 9);
            // PX turns a design size into device-independent units. For example, 120 × 2.88 =
            // 345.6 pixels, and at density 3 that gives 115.2. The comparison is to 9 decimal
            // places.
            Assert.Equal(120 * metrics.WidthPixels / 375.0 / metrics.Density, screen.PX[120], 9);
            Assert.Equal(screen.PX.Scale, screen.M.Scale);
        }

        [Fact]
        public async Task DownloadService_FetchesAFileIntoThePublicFolder_ReportingProgress()
        {
            // Read only to make sure that the host is started.
            _ = Phone.Activity;
            // 200 000 bytes that count 0 to 255 over and over, because the byte cast wraps. A
            // chunk written in the wrong place would therefore fail the byte comparison.
            var body = Enumerable.Range(0, 200_000).Select(i => (byte)i).ToArray();
            using var server = new LocalServer(body);
            var progress = new Progress();

            var received = await new DownloadService().StartDownload(server.Url("app-release.apk"), "app-release.apk", progress, true, "Download");

            Assert.Equal(body.Length, received);
            var path = Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory("Download").AbsolutePath, "app-release.apk");
            Assert.Equal(body, File.ReadAllBytes(path));
            // The last progress report must carry the full size.
            Assert.Equal(body.Length, progress.Reports.Last().TotalBytes);
        }

        [Fact]
        public async Task WifiService_ListsThe24GHzNetworksInReach_OncePerNameAtItsStrongest()
        {
            _ = Phone.Activity;
            // Cases: "home" twice on 2.4 GHz (2437 MHz at -70 and 2412 MHz at -45), "home-5G" at
            // 5180 MHz and "office" at 2462 MHz. The expected list keeps "home" once at -45 and
            // drops the 5 GHz network.
            AndroidHost.AddWifiNetwork("home", "c8:3a:35:00:00:01", 2437, -70);
            AndroidHost.AddWifiNetwork("home", "c8:3a:35:00:00:02", 2412, -45);
            AndroidHost.AddWifiNetwork("home-5G", "c8:3a:35:00:00:03", 5180, -40);
            AndroidHost.AddWifiNetwork("office", "c8:3a:35:00:00:04", 2462, -80);
            try
            {
                var networks = await WifiService.Instance.Get24GScanResults();

                Assert.Equal(new[] { ("home", -45), ("office", -80) }, networks.Select(n => (n.SSID, ((ScanResult)n.PlatformInfo).Level)));
            }
            finally
            {
                // Removed in finally because the host's network list belongs to the whole process.
                foreach (var bssid in new[] { "01", "02", "03", "04" }) AndroidHost.RemoveWifiNetwork("c8:3a:35:00:00:" + bssid);
            }
        }

        [Fact]
        public async Task ImageSizerService_IsFoundByThePages_AndReadsTheSizeOfAnImageOnTheWeb()
        {
            Forms.Init(new Android.App.Activity(), null);
            _ = Phone.Activity;
            // Only the start of a PNG file is served, so the size has to come from its header
            // alone.
            var png = new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 2, 0x80, 0, 0, 1, 0x68, 8, 6, 0, 0, 0 };
            using var server = new LocalServer(png);

            // Resolved through DependencyService the way the pages do it, which is why Forms.Init
            // runs first.
            var size = await DependencyService.Get<IImageSizerService>().GetSizeForImage(server.Url("banner.png"));

            Assert.Equal(new System.Drawing.Size(640, 360), size);
        }

        sealed class Progress : System.IProgress<DownloadBytesProgress>
        {
            /// <summary>
            /// Every report is kept so that the last one can be checked.
            /// </summary>
            public readonly List<DownloadBytesProgress> Reports = new List<DownloadBytesProgress>();
            public void Report(DownloadBytesProgress value) => Reports.Add(value);
        }
    }
}

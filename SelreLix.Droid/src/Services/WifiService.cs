/*
 * Scans for nearby 2.4 GHz Wi-Fi networks on Android and returns one entry per SSID.
 * Get24GScanResults first asks for fine-location permission if it is missing, then awaits a shared
 * WaitActionCompletedToken that OnRequestPermissionsResult completes when the host forwards the
 * permission callback. It then registers a WifiScanReceiver for scan-result broadcasts, resets the
 * same token, starts a scan and awaits the receiver's completion before unregistering it. Because
 * the permission step and the scan step share one token, it is reset before each wait.
 */
using Android.Content;
using Android.Net.Wifi;
using Android.Runtime;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using SelreLix.Core;
using SelreLix.Core.Services;
using SelreLix.Droid.Constans;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Android.Content.PM;
using Xamarin.Essentials;
using WifiInfo = SelreLix.Core.Services.WifiInfo;

namespace SelreLix.Droid.Services
{
    /// <summary>
    /// 實作連接 Wifi 服務
    /// https://stackoverflow.com/questions/50358280/android-wifimanager-getscanresults
    /// </summary>
    public class WifiService : IWifiService
    {
        private static WifiService _instance;
        /// <summary>
        /// Created on first access and then reused, so every caller shares one token and one
        /// WifiManager.
        /// </summary>
        public static WifiService Instance
        {
            get
            {
                if (_instance == null) _instance = new WifiService();

                return _instance;
            }
        }

        private WaitActionCompletedToken _waitToken;
        private WifiManager _wifiManager;
        private WifiScanReceiver _wifiScanReceiver;

        private WifiService()
        {
            _waitToken = new WaitActionCompletedToken();
            // The cast yields null when the service is not a WifiManager, and Get24GScanResults
            // checks for that before scanning.
            _wifiManager = Platform.AppContext.GetSystemService(Context.WifiService) as WifiManager;
        }

        /// <summary>
        /// 透過 WifiManager 掃描附近 Wifi收訊號
        /// </summary>
        /// <returns></returns>
        public async Task<List<WifiInfo>> Get24GScanResults()
        {
            //請求權限
            if (ContextCompat.CheckSelfPermission(Platform.AppContext, Android.Manifest.Permission.AccessFineLocation) != Permission.Granted)
            {
                _waitToken.Reset(); //重置等待類別狀態

                // The answer arrives through OnRequestPermissionsResult, which only handles this
                // request code.
                ActivityCompat.RequestPermissions(Platform.CurrentActivity,
                    new[] { Android.Manifest.Permission.AccessFineLocation }, (int)RequestPermissionCode.AccessFineLocation);

                await _waitToken.Wait(); //等待使用者授權

                // Null, not an empty list, signals a refused permission, a missing WifiManager or
                // a failed receiver registration. An empty list means the scan found nothing
                // usable.
                if (!_waitToken.IsSucceed) //請求拒絕
                {
                    Trace.WriteLine("Request AccessFineLocation Permission Failed.");
                    return null;
                }
            }

            if (_wifiManager == null)
            {
                Trace.WriteLine("WifiManager is null.");
                return null;
            }

            //掃描Wifi結果回傳Receiver
            try
            {
                _wifiScanReceiver = new WifiScanReceiver(_waitToken);
                IntentFilter intentFilter = new IntentFilter();
                intentFilter.AddAction("android.net.wifi.SCAN_RESULTS");
                Platform.CurrentActivity.RegisterReceiver(_wifiScanReceiver, intentFilter);
            }
            catch (Exception ex)
            {
                Trace.WriteLine($"registerReceiver failed. ex: {ex}");
                return null;
            }

            // Reset again because the permission wait may already have completed this token.
            _waitToken.Reset(); //重置等待類別狀態

            //利用 WifiManager 掃描 Wifi 訊號
            bool scanSucceed = _wifiManager.StartScan();
            Trace.WriteLine($"WifiManager Scan Succeed: {scanSucceed}");

            // When StartScan returns false, nothing is awaited and the results the WifiManager
            // already holds are read. The broadcast's success flag is not checked either way.
            if (scanSucceed) await _waitToken.Wait(); //等待掃描結果

            //取消 Wifi  掃描結果接收
            try
            {
                Platform.CurrentActivity.UnregisterReceiver(_wifiScanReceiver);
            }
            catch (Exception ex)
            {
                Trace.WriteLine($"unregisterReceiver failed. ex: {ex}");
            }

            List<ScanResult> scanResults = _wifiManager.ScanResults?.ToList();
            if (scanResults == null || scanResults.Count == 0)
            {
                Trace.WriteLine("ScanResult is null or count is zero.");
                return new List<WifiInfo>();
            }

            // 處理重複 SSID 取訊號最強的
            List<WifiInfo> wifiInfos = new List<WifiInfo>();
            foreach (ScanResult scanResult in scanResults)
            {
                // Keeps only the 2.4 GHz band, so a 5 GHz result such as 5180 MHz is skipped.
                if (scanResult.Frequency >= 2401 && scanResult.Frequency <= 2499)
                {
                    WifiInfo wifiInfo = wifiInfos.FirstOrDefault(info => info.SSID == scanResult.Ssid);
                    ScanResult oldScanResult;
                    // A later result for an SSID replaces the stored one only when its Level is
                    // higher. If "Home" is seen at -70 and then at -50, it ends with the -50
                    // entry, moved to the end of the list. At equal levels the first entry stays.
                    if (wifiInfo?.PlatformInfo is ScanResult && (oldScanResult = wifiInfo.PlatformInfo as ScanResult) != null)
                    {
                        if (scanResult.Level > oldScanResult.Level)
                        {
                            wifiInfos.Remove(wifiInfo);
                            wifiInfos.Add(new WifiInfo { SSID = scanResult.Ssid, PlatformInfo = scanResult });
                        }
                    }
                    else
                    {
                        wifiInfos.Add(new WifiInfo { SSID = scanResult.Ssid, PlatformInfo = scanResult });
                    }
                }
            }
            return wifiInfos;
        }

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            RequestPermissionCode code = (RequestPermissionCode)requestCode;

            switch (code)
            {
                case RequestPermissionCode.AccessFineLocation:

                    // With an empty result array IsSucceed is left as it was, yet the wait is
                    // still released.
                    if (grantResults.Length != 0)
                        _waitToken.IsSucceed = grantResults.All(r => r == Permission.Granted);
                    _waitToken.IsCompleted = true;
                    break;
            }
        }

        /// <summary>
        /// Relays the scan broadcast into the token the service awaits.
        /// </summary>
        private class WifiScanReceiver : BroadcastReceiver
        {
            private WaitActionCompletedToken _token;
            public WifiScanReceiver(WaitActionCompletedToken token)
            {
                _token = token;
            }

            public override void OnReceive(Android.Content.Context context, Intent intent)
            {
                // A missing extra counts as false.
                bool success = intent.GetBooleanExtra("resultsUpdated", false);
                Trace.WriteLine($"Wifi Scan Succeed: {success}");
                _token.Complete(success);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Hosting;
using Android.Runtime;
using BRARENEX.Plugin.Audio.Solution;
using SelreLix.Core.Configuration;
using SelreLix.Core.IO.BLE;
using SelreLix.Core.Services;
using SelreLix.Droid.Services;
using SolsaTor.Core.Device;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SolsaTor.EvveVo.Controller;
using SolsaTor.HC.CYRALIN.Common.DAL;
using Tests.Shared;
using Xunit;

// One phone (the host stand-in) and one backend for the whole process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Monitoring.Tests
{
    /// <summary>
    /// The phone the controllers run on, set up as the app's head does it: the Android host with
    /// the app's activity, SelreLix.Droid's Bluetooth, keep-alive and music services, the data
    /// folders, the report databases, the server setting pointed at the backend replacement (on a
    /// free port of 127.0.0.1, with the seed that run.sh uses), the audio plug-in as the app's start
    /// leaves it and a signed-in user.
    /// </summary>
    public class Phone : IDisposable
    {
        public const int SmallIcon = 0x7f0d0001;
        private readonly BackendProcess _backend;
        private readonly string _state;

        public string Address { get; }
        public string DataDirectory { get; }
        public static string AudioDirectory => Path.Combine(Xamarin.Essentials.FileSystem.CacheDirectory, "Audio");

        public Phone()
        {
            DataDirectory = Path.Combine(Path.GetTempPath(), "Monitoring.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDirectory);
            // The report databases live in the local application data folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataDirectory);
            AndroidHost.DataDirectory = Path.Combine(DataDirectory, "android");
            var app = AndroidHost.CreateApplication(typeof(Application));
            Xamarin.Essentials.Platform.Init(app);
            BluetoothService.CreateInstance(SmallIcon);
            KeepLiveService.CreateInstance(typeof(KeepLiveForegroundService));
            MusicService.CreateInstance(typeof(MusicForegroundService));
            AndroidHost.LaunchActivity(new Intent(app, typeof(PhoneActivity)));
            FileSystemConstants.Set(Xamarin.Essentials.FileSystem.AppDataDirectory, Xamarin.Essentials.FileSystem.CacheDirectory);

            _state = Path.Combine(DataDirectory, "backend-state.json");
            _backend = new BackendProcess(Path.Combine(AppContext.BaseDirectory, "seed.json"), _state);
            Address = _backend.Address;

            var configuration = new FileConfigurationManager(Path.Combine(DataDirectory, "Settings.json"));
            // The server setting as App.RegisterTypes applies it.
            RestAPIHelper.Initialize(configuration, Address, Address.Replace("https", "http"), true, "cloud-app-springboot");
            EvveVoDbContext.Instance.InitializeAsync().Wait();
            BraceletReportDbContext.Instance.InitializeAsync().Wait();
            // App.OnInitialized's audio set-up: the plug-in's key check refuses the shipped key after
            // turning on secret mode; the app's next line turns on the download links from the server.
            try { AudioManagerBase.Init(AudioDirectory, true, "YOUR_AUDIO_KEY", "YOUR_AUDIO_SECRET", true, 2); }
            catch (ArgumentException) { }
            AudioManagerBase.ResetDownload(true);

            var users = UserController.Instance;
            users.PwdRegisterAsync("sleeper", "secret1").Wait();
            if (users.PwdLoginAsync("sleeper", "secret1").Result.Code != ErrorCode.Success)
                throw new InvalidOperationException("could not sign in at the backend replacement");
        }

        public static string Sample(string name) => Path.Combine(AppContext.BaseDirectory, "samples", name);

        /// <summary>Makes <paramref name="device"/> the one enabled device of the phone, as binding it on the device page does.</summary>
        public static void Bind(DeviceType type, string uuid, DeviceStandIn.BleDevice device)
        {
            foreach (var other in DeviceManager.Instance.GetAll()) DeviceManager.Instance.Remove(other);
            DeviceManager.Instance.Set(new DeviceInfo
            {
                UUID = uuid,
                DeviceType = type,
                DeviceName = device.Name,
                CurrentVersion = device.Version,
                IsEnabled = true,
                EndPoint = EndPoint(device),
            });
        }

        /// <summary>The endpoint the device page stores: notifications on ffe4 of ffe0, writes to ffe9 of ffe5.</summary>
        public static BLEEndPoint EndPoint(DeviceStandIn.BleDevice device) => new BLEEndPoint
        {
            Name = device.Name,
            MacAddress = device.Address,
            NotifyCharacteristicEndPoint = new List<CharacteristicEndPoint> { new CharacteristicEndPoint { ServiceGuid = new Guid("0000ffe0-0000-1000-8000-00805f9b34fb"), CharacteristicGuid = new Guid("0000ffe4-0000-1000-8000-00805f9b34fb") } },
            WriteCharacteristicEndPoint = new List<CharacteristicEndPoint> { new CharacteristicEndPoint { ServiceGuid = new Guid("0000ffe5-0000-1000-8000-00805f9b34fb"), CharacteristicGuid = new Guid("0000ffe9-0000-1000-8000-00805f9b34fb") } },
        };

        /// <summary>What the backend replacement has stored, as it keeps it in its state file.</summary>
        public JsonElement BackendState() => JsonDocument.Parse(File.ReadAllText(_state)).RootElement;

        public static async Task Until(Func<bool> condition, int seconds = 20)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(seconds)) throw new TimeoutException("condition not met in " + seconds + " s");
                await Task.Delay(100);
            }
        }

        public void Dispose()
        {
            _backend.Dispose();
        }
    }

    [CollectionDefinition("Phone")]
    public class PhoneCollection : ICollectionFixture<Phone>
    {
    }

    /// <summary>The head's activity: hands results on to the services, as MainActivity does.</summary>
    public class PhoneActivity : Android.App.Activity
    {
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            BluetoothService.Instance.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            BluetoothService.Instance.OnActivityResult(requestCode, resultCode, data);
            MusicService.Instance?.OnActivityResult(requestCode, resultCode, data);
            KeepLiveService.Instance?.OnActivityResult(requestCode, resultCode, data);
        }
    }

    /// <summary>The head's foreground services: only the icon is theirs.</summary>
    public class KeepLiveForegroundService : KeepLiveForegroundServiceBase
    {
        public override int Icon => Phone.SmallIcon;
    }

    public class MusicForegroundService : MusicForegroundServiceBase
    {
        public override int Icon => Phone.SmallIcon;
    }
}

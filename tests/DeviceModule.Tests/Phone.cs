using System;
using System.IO;
using System.Text.Json;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Hosting;
using Android.Runtime;
using SelreLix.Core.Configuration;
using SelreLix.Core.Services;
using SelreLix.Droid.Services;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using Tests.Shared;
using Xunit;

// One phone (the host stand-in), one backend and one Forms application at a time, so the tests
// take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeviceModule.Tests
{
    /// <summary>
    /// The phone the device screens run on, as the head sets it up: the Android host with the app's
    /// activity, Forms on it, SelreLix.Droid's Bluetooth and Wi-Fi services, the settings file, the
    /// server setting pointed at the backend replacement (on a free port of 127.0.0.1, with the seed
    /// that run.sh uses, whose firmware images it serves itself) and a signed-in user.
    /// </summary>
    public class Phone : IDisposable
    {
        private readonly BackendProcess _backend;
        private readonly string _state;

        public string DataDirectory { get; }
        public IConfigurationManager Settings { get; }

        public Phone()
        {
            DataDirectory = Path.Combine(Path.GetTempPath(), "DeviceModule.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDirectory);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataDirectory);
            AndroidHost.DataDirectory = Path.Combine(DataDirectory, "android");
            var app = AndroidHost.CreateApplication(typeof(Application));
            Xamarin.Essentials.Platform.Init(app);
            BluetoothService.CreateInstance(0x7f0d0001);
            var activity = AndroidHost.LaunchActivity(new Intent(app, typeof(PhoneActivity)));
            Xamarin.Forms.Forms.Init(activity, null);
            Xamarin.Forms.DependencyService.RegisterSingleton<IBluetoothService>(BluetoothService.Instance);

            _state = Path.Combine(DataDirectory, "backend-state.json");
            _backend = new BackendProcess(Path.Combine(AppContext.BaseDirectory, "seed.json"), _state);
            string address = _backend.Address;

            // The settings file MainActivity registers; DeviceManager keeps the devices in it.
            Settings = new FileConfigurationManager(Path.Combine(DataDirectory, "Settings.json"));
            RestAPIHelper.Initialize(Settings, address, address, true, "cloud-app-springboot");
            var users = UserController.Instance;
            users.PwdRegisterAsync("sleeper", "secret1").Wait();
            if (users.PwdLoginAsync("sleeper", "secret1").Result.Code != ErrorCode.Success)
                throw new InvalidOperationException("could not sign in at the backend replacement");
        }

        public static string Sample(string name) => Path.Combine(AppContext.BaseDirectory, "DeviceSamples", name);

        /// <summary>What the backend replacement has stored, as it keeps it in its state file.</summary>
        public JsonElement BackendState() => JsonDocument.Parse(File.ReadAllText(_state)).RootElement;

        public void Dispose()
        {
            _backend.Dispose();
            try { Directory.Delete(DataDirectory, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Phone")]
    public class PhoneCollection : ICollectionFixture<Phone>
    {
    }

    /// <summary>The head's activity: hands permission answers on to the services, as MainActivity does.</summary>
    public class PhoneActivity : Android.App.Activity
    {
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            BluetoothService.Instance.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            SelreLix.Droid.Services.WifiService.Instance.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            BluetoothService.Instance.OnActivityResult(requestCode, resultCode, data);
        }
    }
}

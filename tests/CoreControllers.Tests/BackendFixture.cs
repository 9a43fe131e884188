using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using SelreLix.Core.Configuration;
using SolsaTor.Core.Web;
using Tests.Shared;
using Xunit;

namespace CoreControllers.Tests
{
    /// <summary>
    /// Runs the backend replacement on a free port of 127.0.0.1 with this project's seed, collects
    /// the SMS codes it prints, and points RestAPIHelper at it (the app's server setting).
    /// </summary>
    public class BackendFixture : IDisposable
    {
        private readonly BackendProcess _process;
        private readonly string _state;

        public string Address { get; }
        public string DataDirectory { get; }
        public IConfigurationManager Configuration { get; }

        public BackendFixture()
        {
            DataDirectory = Path.Combine(Path.GetTempPath(), "CoreControllers.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDirectory);
            // UserDbContext keeps user.db in the local application data folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataDirectory);
            // The report folders are under the Android app's data folder.
            Android.Hosting.AndroidHost.DataDirectory = DataDirectory;
            Android.Hosting.AndroidHost.CreateApplication(typeof(Android.App.Application));

            _state = Path.Combine(DataDirectory, "backend-state.json");
            _process = new BackendProcess(Path.Combine(AppContext.BaseDirectory, "seed.json"), _state);
            Address = _process.Address;

            Configuration = new FileConfigurationManager(Path.Combine(DataDirectory, "Settings.json"));
            RestAPIHelper.Initialize(Configuration, Address, Address, true, "cloud-app-springboot");
        }

        /// <summary>What the backend replacement has stored, as it keeps it in its state file.</summary>
        public JsonElement BackendState() => JsonDocument.Parse(File.ReadAllText(_state)).RootElement;

        /// <summary>The last SMS code the backend printed for the phone.</summary>
        public string SmsCode(string phone)
        {
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                var match = _process.Output().Select(l => Regex.Match(l, $@"^\[SMS\] {phone} (\d+)$")).LastOrDefault(m => m.Success);
                if (match != null) return match.Groups[1].Value;
                Thread.Sleep(50);
            }
            throw new TimeoutException("no SMS code for " + phone);
        }

        public void Dispose()
        {
            _process.Dispose();
            try { Directory.Delete(DataDirectory, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Backend")]
    public class BackendCollection : ICollectionFixture<BackendFixture>
    {
    }
}

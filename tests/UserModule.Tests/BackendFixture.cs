using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using SelreLix.Core.Configuration;
using SolsaTor.Core.Business;
using SolsaTor.Core.Web;
using Tests.Shared;
using Xunit;

namespace UserModule.Tests
{
    /// <summary>
    /// Runs the backend replacement on a free port of 127.0.0.1 with the seed that run.sh uses,
    /// reads the SMS codes it prints, and points the app's server setting (RestAPIHelper) at it.
    /// </summary>
    public class BackendFixture : IDisposable
    {
        private readonly BackendProcess _process;
        private readonly HashSet<int> _codesRead = new HashSet<int>();

        public string Address { get; }
        public string DataDirectory { get; }

        /// <summary>The app's settings file (Settings.json, as MainActivity registers it).</summary>
        public IConfigurationManager Configuration { get; }

        public BackendFixture()
        {
            DataDirectory = Path.Combine(Path.GetTempPath(), "UserModule.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDirectory);
            // UserDbContext keeps user.db in the local application data folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataDirectory);
            Android.Hosting.AndroidHost.DataDirectory = DataDirectory;
            Android.Hosting.AndroidHost.CreateApplication(typeof(Android.App.Application));

            _process = new BackendProcess(Path.Combine(AppContext.BaseDirectory, "seed.json"));
            Address = _process.Address;

            // What the app's start does before its modules load: the server setting (App) and the
            // business controller on the settings file (UserModule.OnInitialized).
            Configuration = new FileConfigurationManager(Path.Combine(DataDirectory, "Settings.json"));
            RestAPIHelper.Initialize(Configuration, Address, Address, true, "cloud-app-springboot");
            BusinessController.Init(Configuration);
        }

        /// <summary>The next SMS code the backend sent to the phone that has not been read yet.</summary>
        public string SmsCode(string phone)
        {
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                var lines = _process.Output();
                for (int i = 0; i < lines.Count; i++)
                {
                    var match = Regex.Match(lines[i], $@"^\[SMS\] {phone} (\d+)$");
                    if (match.Success && _codesRead.Add(i)) return match.Groups[1].Value;
                }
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

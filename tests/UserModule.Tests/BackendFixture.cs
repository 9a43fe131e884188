using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using SelreLix.Core.Configuration;
using SolsaTor.Core.Business;
using SolsaTor.Core.Web;
using Xunit;

namespace UserModule.Tests
{
    /// <summary>
    /// Runs the backend replacement on a free port of 127.0.0.1 with this project's seed, reads the
    /// SMS codes it prints, and points the app's server setting (RestAPIHelper) at it.
    /// </summary>
    public class BackendFixture : IDisposable
    {
        private readonly Process _process;
        private readonly List<string> _lines = new List<string>();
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

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Address = $"http://127.0.0.1:{port}";

            var info = new ProcessStartInfo("dotnet")
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            info.ArgumentList.Add(BackendDll());
            info.ArgumentList.Add("--port");
            info.ArgumentList.Add(port.ToString());
            info.ArgumentList.Add("--seed");
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "seed.json"));
            _process = Process.Start(info);
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (_lines) _lines.Add(e.Data); };
            _process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (_lines) _lines.Add(e.Data); };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            WaitUntilListening(port);

            // What the app's start does before its modules load: the server setting (App) and the
            // business controller on the settings file (UserModule.OnInitialized).
            Configuration = new FileConfigurationManager(Path.Combine(DataDirectory, "Settings.json"));
            RestAPIHelper.Initialize(Configuration, Address, Address, true, "cloud-app-springboot");
            BusinessController.Init(Configuration);
        }

        /// <summary>The backend built beside this test project, in the same configuration.</summary>
        private static string BackendDll()
        {
            var dir = new DirectoryInfo(Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory));
            string configuration = dir.Parent.Name;
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "stubs", "Backend")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "stubs", "Backend", "bin", configuration, "net10.0", "Backend.dll");
        }

        private void WaitUntilListening(int port)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    using (var client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    if (_process.HasExited || watch.Elapsed > TimeSpan.FromSeconds(30))
                        throw new InvalidOperationException("backend did not start: " + string.Join("\n", _lines));
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>The next SMS code the backend sent to the phone that has not been read yet.</summary>
        public string SmsCode(string phone)
        {
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                lock (_lines)
                {
                    for (int i = 0; i < _lines.Count; i++)
                    {
                        var match = Regex.Match(_lines[i], $@"^\[SMS\] {phone} (\d+)$");
                        if (match.Success && _codesRead.Add(i)) return match.Groups[1].Value;
                    }
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("no SMS code for " + phone);
        }

        public void Dispose()
        {
            if (!_process.HasExited) _process.Kill();
            _process.WaitForExit();
            _process.Dispose();
            try { Directory.Delete(DataDirectory, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Backend")]
    public class BackendCollection : ICollectionFixture<BackendFixture>
    {
    }
}

/*
 * Starts a backend program as a child dotnet process for tests and stops it on Dispose. The
 * constructor picks a port and builds the argument list. It then starts reading stdout and stderr
 * into one shared buffer and blocks until a TCP connection to the port succeeds, so a constructed
 * instance has a backend accepting connections. Output copies that buffer under the same lock the
 * reader callbacks take.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests.Shared
{
    /// <summary>
    /// The backend replacement (stubs/Backend, built beside the test project in the same
    /// configuration) run as a process on a free port of 127.0.0.1, with the given seed (none: its
    /// own seed.json, as the start command runs it) and, optionally, state file; what it prints is
    /// kept in <see cref="Output"/>.
    /// </summary>
    public sealed class BackendProcess : IDisposable
    {
        private readonly Process _process;
        /// <summary>
        /// Appended to from the output and error callbacks, which run off the constructing thread,
        /// so every access locks the list.
        /// </summary>
        private readonly List<string> _lines = new List<string>();

        public BackendProcess(string seed, string state = null)
        {
            int port = FreePort();
            // Built from the same port passed as --port, so clients using Address reach this
            // backend.
            Address = $"http://127.0.0.1:{port}";
            // Both streams are redirected and read asynchronously into one buffer, so error lines
            // interleave with output in arrival order.
            var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            // ArgumentList passes each entry as its own argument, so paths containing spaces need
            // no quoting.
            foreach (var arg in new[] { BackendDll(), "--port", port.ToString() })
                info.ArgumentList.Add(arg);
            if (seed != null)
            {
                info.ArgumentList.Add("--seed");
                info.ArgumentList.Add(seed);
            }
            if (state != null)
            {
                info.ArgumentList.Add("--state");
                info.ArgumentList.Add(state);
            }
            _process = Process.Start(info);
            // Data is null when a stream closes; such events add nothing.
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (_lines) _lines.Add(e.Data); };
            _process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (_lines) _lines.Add(e.Data); };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            WaitUntilListening(port);
        }

        public string Address { get; }

        /// <summary>The lines printed so far, in order.</summary>
        public List<string> Output()
        {
            lock (_lines) return new List<string>(_lines);
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 asks the OS for any free loopback port; the listener is stopped at once so
            // the number can be handed to the backend.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string BackendDll()
        {
            // From an output directory such as .../bin/Debug/<framework>/, the parent's name gives
            // the configuration (Debug). The loop then climbs until a folder containing
            // stubs/Backend is found, and the backend's build output for that same configuration
            // is used.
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
                    // A connect that succeeds, and is closed right away, means the backend is
                    // listening.
                    using (var client = new TcpClient()) client.Connect(IPAddress.Loopback, port);
                    return;
                }
                catch (SocketException)
                {
                    // Gives up with the captured output once the process has exited or 30 s have
                    // passed; otherwise it retries every 100 ms.
                    if (_process.HasExited || watch.Elapsed > TimeSpan.FromSeconds(30))
                        throw new InvalidOperationException("backend did not start: " + string.Join("\n", Output()));
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            // Kills the process only if it is still running. The wait that follows lets it exit
            // and lets the redirected readers finish before disposal.
            if (!_process.HasExited) _process.Kill();
            _process.WaitForExit();
            _process.Dispose();
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// The start, through the launcher as the start command runs it. The app's audio plug-in checks
    /// its key in App.OnInitialized; the shipped key is a placeholder, which the check refuses, so the
    /// start stops there, before the first page, as it would on a phone with this key.
    /// </summary>
    public class AppTests
    {
        static string Built(string folder, string assembly)
        {
            var dir = new DirectoryInfo(Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory));
            string configuration = dir.Parent.Name;
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, folder)))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, folder, "bin", configuration, "net10.0", assembly + ".dll");
        }

        [Fact]
        public async Task TheStartRunsToTheAudioKeyCheck_WhichStopsItBeforeTheFirstPage()
        {
            var data = Directory.CreateTempSubdirectory("app-start").FullName;
            var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            foreach (var arg in new[] { Built("stubs/AndroidLauncher", "AndroidLauncher"), Built("evvevo.Droid", "evvevo.Droid"), "--data", Path.Combine(data, "android") })
                info.ArgumentList.Add(arg);
            info.Environment["XDG_DATA_HOME"] = data;
            using var launcher = Process.Start(info);
            var output = launcher.StandardOutput.ReadToEndAsync();
            var errors = launcher.StandardError.ReadToEndAsync();
            Assert.True(launcher.WaitForExit(TimeSpan.FromSeconds(90)), "the launcher did not stop");
            var shown = await output + await errors;

            Assert.Contains("cmp=evvevo.Droid.SplashActivity", shown);
            Assert.Contains("cmp=evvevo.Droid.MainActivity", shown);
            Assert.Contains("appId or secret is invalid", shown);
            Assert.DoesNotContain("[page] ", shown);
            Assert.NotEqual(0, launcher.ExitCode);
        }
    }
}

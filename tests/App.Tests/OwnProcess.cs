using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Each test of the app runs on a phone of its own: its body runs in a process of its own, as an
    /// installed app does, started from this assembly (Program.Main) with the test's class and name.
    /// A test of several starts runs each in a process of its own, one after another, on the same
    /// phone (data folder): the app started again.
    /// </summary>
    public static class OwnProcess
    {
        private const string Variable = "APP_TESTS_OWN_PROCESS";
        private const string FolderVariable = "APP_TESTS_DATA_FOLDER";

        public static Task RunAsync<TTest>(Func<StartedApp, Task> body, [CallerMemberName] string test = null)
            => RunAsync<TTest>(new[] { body }, test);

        public static async Task RunAsync<TTest>(Func<StartedApp, Task>[] starts, [CallerMemberName] string test = null)
        {
            var start = Environment.GetEnvironmentVariable(Variable);
            if (start != null)
            {
                using var phone = new StartedApp(Environment.GetEnvironmentVariable(FolderVariable));
                await starts[int.Parse(start)](phone);
                return;
            }
            var folder = Directory.CreateTempSubdirectory("app-behind-the-check").FullName;
            try
            {
                for (int i = 0; i < starts.Length; i++)
                {
                    var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
                    foreach (var arg in new[] { typeof(OwnProcess).Assembly.Location, typeof(TTest).FullName, test })
                        info.ArgumentList.Add(arg);
                    info.Environment[Variable] = i.ToString();
                    info.Environment[FolderVariable] = folder;
                    using var process = Process.Start(info);
                    var output = process.StandardOutput.ReadToEndAsync();
                    var errors = process.StandardError.ReadToEndAsync();
                    Assert.True(process.WaitForExit(TimeSpan.FromMinutes(3)), "the test's process did not stop");
                    Assert.True(process.ExitCode == 0, await output + await errors);
                }
            }
            finally
            {
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }

    public static class Program
    {
        /// <summary>Runs one test's body: the class and the test method named.</summary>
        public static int Main(string[] args)
        {
            var type = typeof(Program).Assembly.GetType(args[0]);
            try
            {
                ((Task)type.GetMethod(args[1]).Invoke(Activator.CreateInstance(type), null)).GetAwaiter().GetResult();
                Console.Out.Flush();
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
            Environment.Exit(1);
            return 1;
        }
    }
}

/*
 * Checks the file-backed services on the Phone host. LogService writes through the IFileService
 * registered with DependencyService, so the test registers FileService first. Log entries go into
 * one folder per level, with one file per day. SaveService writes to the SD-card folder, and a
 * second save under the same name replaces the first.
 */
using System;
using System.IO;
using SelreLix.Core.Services;
using SelreLix.Droid.IO;
using SelreLix.Droid.Services;
using Xamarin.Forms;
using Xunit;

namespace Droid.Tests
{
    public class StorageTests
    {
        [Fact]
        public void LogService_WritesEntriesIntoTheAppsFilesFolder_ReadsThemBackAndDeletesThem()
        {
            var activity = Phone.Activity;
            // Forms is initialized before DependencyService is used, so that LogService can find
            // the file service.
            Forms.Init(activity, null);
            DependencyService.RegisterSingleton<IFileService>(new FileService());
            var log = new LogService();

            log.WriteError(new InvalidOperationException("report upload failed", new IOException("connection reset")), "SleepPage");
            log.WriteInfo("synced 3 reports");

            // The path is the app's external files folder, then Log, then the level, then today's
            // date as yyyyMMdd with .txt.
            var file = Path.Combine(activity.GetExternalFilesDir("").AbsolutePath, "Log", "Error", $"{DateTime.Now:yyyyMMdd}.txt");
            Assert.True(File.Exists(file));
            // The info entry goes under its own level, so the error list holds only the one error.
            var entry = Assert.Single(log.GetLogs(LogLevel.Error));
            // The handler name given to WriteError appears in the entry, together with the
            // messages of both the outer and the inner exception.
            Assert.Contains("Handled by SleepPage", entry);
            Assert.Contains("report upload failed", entry);
            Assert.Contains("connection reset", entry);
            Assert.Contains("synced 3 reports", Assert.Single(log.GetLogs(LogLevel.Info)));

            Assert.True(log.DeleteLogs(LogLevel.Error));
            Assert.Empty(log.GetLogs(LogLevel.Error));
        }

        [Fact]
        public void SaveService_WritesTheStreamToTheSdCard_ReplacingAnOlderFile()
        {
            _ = Phone.Activity;
            var save = new SaveService();

            save.SaveFile(new MemoryStream(new byte[] { 1, 2, 3, 4, 5 }), "report.pdf", null);
            // A second, shorter stream under the same name. The file must hold only the two new
            // bytes, with nothing left of the older five.
            save.SaveFile(new MemoryStream(new byte[] { 9, 8 }), "report.pdf", null);

            var path = Path.Combine(new SelreLix.Droid.IO.File.FileService().SDCardFolder, "report.pdf");
            Assert.Equal(new byte[] { 9, 8 }, File.ReadAllBytes(path));
        }
    }
}

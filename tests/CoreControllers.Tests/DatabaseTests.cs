/*
 * Tests the SQLite layer and the report pipeline against the backend fixture. TestReport and its
 * context, saver and uploader subclass the program's report bases. The context opens the file
 * named by the static FilePath. The saver and uploader work through the context placed in Db, and
 * the uploader posts each Note to the backend's mattress submit endpoint. The tests cover user
 * rows outliving their context, a save that inserts then updates, and an upload that stops while
 * logged out and finishes after login.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using RestSharp;
using SolsaTor.Core.DAL;
using SolsaTor.Core.Report;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using Xunit;

namespace CoreControllers.Tests
{
    public class TestReport : ReportBase
    {
        public string Note { get; set; }
    }

    /// <summary>A report database of the tests, made as the program's own contexts are.</summary>
    public class TestReportDbContext : SQLiteAsyncDbContext
    {
        /// <summary>
        /// Static, so every context made by NewReportDb opens the same file.
        /// </summary>
        public static string FilePath;

        public override string ConnectionString => FilePath;

        public override async Task<bool> InitializeAsync()
        {
            await _db.CreateTableAsync<TestReport>();
            return true;
        }
    }

    public class TestReportSaver : ReportSaverBase<TestReport>
    {
        public TestReportDbContext Db;

        protected override IAsyncDbContext _dbContext => Db;
    }

    /// <summary>Submits a report as the mattress reports are submitted.</summary>
    public class TestReportUploader : ReportUploaderBase<TestReport>
    {
        public TestReportDbContext Db;
        public int Submitted;

        protected override IAsyncDbContext _dbContext => Db;

        /// <summary>
        /// Files always succeed here, so only the data submission decides each report's outcome.
        /// </summary>
        protected override Task<WebAPIResponse<object>> SubmitFilesAsync(long reportId, string[] files) =>
            Task.FromResult(new WebAPIResponse<object> { Code = ErrorCode.Success });

        protected override Task<WebAPIResponse<UploadResp>> SubmitDataAsync(TestReport report)
        {
            // Counts attempts, refused ones included, so a test can tell how far an upload got.
            Submitted++;
            // Built from RestAPIHelper's current address, so it follows whichever server the
            // fixture or the business tests set.
            var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{RestAPIHelper.URI_PROJECT}/mattress/submitMattressData");
            var request = new RestRequest(Method.POST);
            request.AddJsonBody(new { report.Note });
            return RestAPIHelper.ExecuteRestAPIAsync<UploadResp>(client, request);
        }
    }

    [Collection("Backend")]
    public class DatabaseTests
    {
        private readonly BackendFixture _backend;

        public DatabaseTests(BackendFixture backend) => _backend = backend;

        private class UserDb : UserDbContext
        {
        }

        private TestReportDbContext NewReportDb()
        {
            // Set only on the first call, so later contexts reuse the file and see rows written
            // earlier.
            TestReportDbContext.FilePath ??= Path.Combine(_backend.DataDirectory, "reports.db");
            var db = new TestReportDbContext();
            db.InitializeAsync().Wait();
            return db;
        }

        [Fact]
        public void TheUserDatabaseCreatesItsTableAndKeepsRowsAcrossANewInstance()
        {
            var first = new UserDb();
            Assert.True(first.Init());
            first.InsertEntity(new UserInfo { UUID = "kept-user", NickName = "Kept", Birth = new DateTime(1980, 1, 2) });

            var second = new UserDb();
            second.Init();
            var row = second.GetEntity<UserInfo>(u => u.UUID == "kept-user");

            Assert.Equal("Kept", row.NickName);
            Assert.Equal(new DateTime(1980, 1, 2), row.Birth);
        }

        [Fact]
        public async Task TheReportSaverInsertsOnceThenUpdatesTheSameRow()
        {
            var saver = new TestReportSaver { Db = NewReportDb() };
            saver.Report.Note = "first";
            await saver.SaveAsync();
            saver.Report.Note = "second";
            await saver.SaveAsync();

            var rows = await NewReportDb().GetEntitiesAsync<TestReport>(r => r.Id == saver.Report.Id);

            // An Id of 0 would mean nothing was inserted. A single row holding "second" means the
            // second save updated that row rather than adding another.
            Assert.NotEqual(0, saver.Report.Id);
            Assert.Equal("second", Assert.Single(rows).Note);
        }

        [Fact]
        public async Task UploadingRemovesAStrayCacheFolder_StopsAtNotLoggedIn_AndResumesAfterLogin()
        {
            var db = NewReportDb();
            // Clears rows the saver test may have left in the shared file, so exactly these two
            // reports are uploaded.
            await db.DeleteAllEntitiesAsync<TestReport>();
            var start = DateTime.Now.AddHours(-8);
            await db.InsertEntityAsync(new TestReport { Note = "a", startTime = start, endTime = start.AddHours(7) });
            await db.InsertEntityAsync(new TestReport { Note = "b", startTime = start, endTime = start.AddHours(7) });
            var stray = Path.Combine(Constants.CACHE_DIRECTORY, nameof(TestReport), "junk");
            Directory.CreateDirectory(stray);
            File.WriteAllText(Path.Combine(stray, "a.txt"), "left behind");
            var uploader = new TestReportUploader { Db = db };
            // An empty session id makes the first upload run logged out.
            _backend.Configuration.Set("JSessionId", string.Empty);

            var refused = await uploader.UploadReportsAsync();
            int submittedLoggedOut = uploader.Submitted;
            await UserController.Instance.PwdRegisterAsync("report_user", "secret8");
            await UserController.Instance.PwdLoginAsync("report_user", "secret8");
            var accepted = await uploader.UploadReportsAsync();

            Assert.False(Directory.Exists(stray));
            // Only one submission while logged out, because the NOLOGIN reply stops the run before
            // the second report.
            Assert.Equal(1, submittedLoggedOut);
            Assert.Equal(ErrorCode.LOGIN_MSG_NOLOGIN, Assert.Single(refused.ResponseCollection).Code);
            Assert.Equal(2, accepted.ResponseCollection.Count);
            // Each accepted report must have its ReportId stored, leaving no row at 0.
            Assert.Empty(await db.GetEntitiesAsync<TestReport>(r => r.ReportId == 0));
        }
    }
}

/*
 * Keeps one shared SQLite context for sleep reports, stored in a file under the user's local
 * application data folder. InitializeAsync creates the SleepReport table before any reads;
 * GetLatestReports then returns reports filtered by start time.
 */
using SolsaTor.Core.DAL;
using SelreLix.Core.Events;
using SQLite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace SolsaTor.EvveVo.Controller
{
    public class EvveVoDbContext : SQLiteAsyncDbContext
    {
        #region 单例

        private static EvveVoDbContext _instance;

        public static EvveVoDbContext Instance
        {
            get
            {
                // The first access builds the context, and later accesses return that same object.
                if (_instance == null)
                    _instance = new EvveVoDbContext();
                return _instance;
            }
        }
        #endregion
        public override string ConnectionString => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "sleepReport.db");

        protected EvveVoDbContext() : base()
        {
        }

        public async override Task<bool> InitializeAsync()
        {
            try
            {
                await _db.CreateTableAsync<SleepReport>();
            }
            catch (Exception ex)
            {
                // A table-creation error is published as an event instead of being rethrown, and
                // the caller gets false; the publish is not awaited.
                EventBus.Instance.PublishAsync<CreateTableExceptionEvent>(new CreateTableExceptionEvent { Exception = ex }, "");
                return false;
            }
            return true;
        }

        public async Task<List<SleepReport>> GetLatestReports(DateTime startTime)
        {
            // The comparison is inclusive, so a report starting exactly at startTime is returned.
            return await GetEntitiesAsync<SleepReport>(r => r.startTime >= startTime);
        }
    }
}

/*
 * Keeps one shared SQLite context that stores BraceletReport rows in a database file under the
 * user's local application data folder. InitializeAsync creates the table and reports success as a
 * boolean instead of throwing.
 */
using SolsaTor.Core.DAL;
using SelreLix.Core.Events;
using System;
using System.IO;
using System.Threading.Tasks;

namespace SolsaTor.HC.CYRALIN.Common.DAL
{
    public class BraceletReportDbContext : SQLiteAsyncDbContext
    {
        #region singleton
        static BraceletReportDbContext _instance;

        public static BraceletReportDbContext Instance => _instance ??= new BraceletReportDbContext();

        /// <summary>
        /// The file name comes from interpolating the type, which yields its full
        /// namespace-qualified name followed by ".db".
        /// </summary>
        public override string ConnectionString => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), $"{typeof(BraceletReport)}.db");

        protected BraceletReportDbContext() { }
        #endregion

        #region new
        public override async Task<bool> InitializeAsync()
        {
            try
            {
                await _db.CreateTableAsync<BraceletReport>();
            }
            catch (Exception ex)
            {
                // A table-creation failure is published on the event bus with an empty second
                // argument, and the publish is not awaited before false is returned.
                EventBus.Instance.PublishAsync(new CreateTableExceptionEvent { Exception = ex }, "");
                return false;
            }

            return true;
        }
        #endregion
    }
}

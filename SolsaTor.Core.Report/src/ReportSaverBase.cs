/*
 * Holds one new report of type T from construction and stores it in the subclass's database,
 * inserting it the first time and updating it afterwards.
 */
using SolsaTor.Core.DAL;
using System;
using System.Threading.Tasks;

namespace SolsaTor.Core.Report
{
    public abstract class ReportSaverBase<T> : IReportSaver<T> where T : ReportBase, new()
    {
        public T Report { get; protected set; }

        protected abstract IAsyncDbContext _dbContext { get; }

        public ReportSaverBase()
        {
            Report = new T();
        }

        public virtual void Start()
        {

        }

        public virtual async Task SaveAsync()
        {
            // Id is still zero until the first insert, because the autoincrement key is assigned
            // by the database at that point.
            if (Report.Id == 0)
                await _dbContext.InsertEntityAsync(Report);
            else
                await _dbContext.UpdateEntityAsync(Report);
        }
    }
}

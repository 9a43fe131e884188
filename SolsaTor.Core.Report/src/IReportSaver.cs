/*
 * Contract for an object that holds one report and stores it.
 */
using System.Threading.Tasks;

namespace SolsaTor.Core.Report
{
    public interface IReportSaver<T> where T:ReportBase
    {
        T Report { get; }

        Task SaveAsync();
    }
}

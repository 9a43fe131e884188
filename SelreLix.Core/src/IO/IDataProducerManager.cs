using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelreLix.Core.IO
{
    /// <summary>
    /// Scans for devices: each one found is reported through SessionUpdated, and the scan ends by
    /// itself after TimeOut with ScanTimeoutElapsed.
    /// </summary>
    public interface IDataProducerManager
    {
        bool IsScanning { get; }

        TimeSpan TimeOut { get; set; }

        /// <summary>
        /// Devices found by the current or last scan.
        /// </summary>
        IEnumerable<IEndPoint> Sessions { get; }

        event EventHandler<SessionUpdateEventArgs> SessionUpdated;

        event EventHandler ScanTimeoutElapsed;

        /// <summary>
        /// Null when the scan started, otherwise the exception that stopped it.
        /// </summary>
        Task<Exception> StartScanAsync();

        Task StopScanAsync();
    }
}

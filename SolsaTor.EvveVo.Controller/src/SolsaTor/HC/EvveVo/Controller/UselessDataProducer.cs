using SelreLix.Core.Codec;
using SelreLix.Core.IO;
using System.Threading.Tasks;

namespace SolsaTor.HC.EvveVo.Controller
{
    /// <summary>
    /// Producer that accepts data and drops it, and whose open and close always report success.
    /// </summary>
    public class UselessDataProducer : DataProducerBase
    {
        /// <summary>
        /// Create a <see cref="UselessDataProducer"/>.
        /// </summary>
        public UselessDataProducer()
        {
        }
        /// <summary>
        /// Send <see cref="IEncodeData"/> to this producer; the data is discarded.
        /// </summary>
        /// <param name="data"><see cref="IEncodeData"/> to be sent.</param>
        /// <returns></returns>
        public override Task Send(IEncodeData data)
        {
            // Returns a task that completes without doing anything with the data, so callers can
            // await it like a real send.
            return Task.Run(() =>
            {
            });
        }
        /// <summary>
        /// Initialize connector.
        /// </summary>
        protected override void InitializeConnector()
        {
        }
        /// <summary>
        /// Initialize connector entry.
        /// </summary>
        /// <param name="endPoint">Entry of the connector.</param>
        protected override void InitializeEndPoint(IEndPoint endPoint)
        {
        }
        /// <summary>
        /// Inner closure routine.
        /// </summary>
        /// <returns></returns>
        protected override Task<bool> InnerClose()
        {
            // Closing always succeeds because there is no connection to release.
            return Task.Run(() =>
            {
                return true;
            });
        }
        /// <summary>
        /// Inner open routine.
        /// </summary>
        /// <returns></returns>
        protected override Task<bool> InnerOpen()
        {
            // Opening always succeeds because there is no endpoint to connect to.
            return Task.Run(() =>
            {
                return true;
            });
        }
    }
}

/*
 * Event payload that pairs a DataProducerState value with a DateTime; both are settable after
 * construction.
 */
using SelreLix.Core.Events;
using SelreLix.Core.IO;
using System;

namespace SolsaTor.Core.Common.Listeners
{
    public class DataProducerStateEvent : EventBase
    {
        public DateTime Time { get; set; }

        public DataProducerState State { get; set; }
    }
}

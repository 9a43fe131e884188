/*
 * Event derived from EventBase whose only payload is an Exception.
 */
using System;
using SelreLix.Core.Events;

namespace SolsaTor.Core.DAL
{
    public class CreateTableExceptionEvent : EventBase
    {
        public Exception Exception { get; set; }
    }
}

/*
 * Event whose payload is a single delegate; the constructor stores the given Action as passed.
 */
using SelreLix.Core.Events;
using System;

namespace SolsaTor.Core.Common.Events
{
    public class MainThreadEvent : EventBase
    {
        public Action Action { get; set; }

        public MainThreadEvent(Action action)
        {
            Action = action;
        }
    }
}

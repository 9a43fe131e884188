/*
 * Contract for event bus listeners: subscribe, unsubscribe, take a start time and save per report
 * id.
 */
using System;

namespace SolsaTor.Core.Common.Listeners
{
    public interface IEventBusListener
    {
        void Subscribe();
        void Unsubscribe();
        void Start(DateTime time);
        void Save(long reportId);
    }
}

using System;

namespace SelreLix.Core.Events
{
    /// <summary>
    /// Handed out by <see cref="EventBus.Subscribe{T}"/>; passing it to Unsubscribe removes that one
    /// subscription.
    /// </summary>
    public sealed class SubscriptionToken
    {
        internal SubscriptionToken(Type eventType, string tag, Action<EventBase> handler)
        {
            EventType = eventType;
            Tag = tag;
            Handler = handler;
        }

        internal Type EventType { get; }

        internal string Tag { get; }

        internal Action<EventBase> Handler { get; }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelreLix.Core.Events
{
    /// <summary>
    /// Process-wide publish/subscribe hub. A published event reaches the subscribers of exactly its
    /// class that used the same tag; a null tag is the same as the empty tag. Handlers run on the
    /// publishing thread, in the order they subscribed.
    /// </summary>
    public class EventBus
    {
        public static EventBus Instance { get; } = new EventBus();

        private readonly object _locker = new object();
        private readonly List<SubscriptionToken> _subscriptions = new List<SubscriptionToken>();

        public SubscriptionToken Subscribe<T>(Action<T> action, string tag = "") where T : EventBase
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            var token = new SubscriptionToken(typeof(T), tag ?? string.Empty, e => action((T)e));
            lock (_locker)
            {
                _subscriptions.Add(token);
            }
            return token;
        }

        /// <summary>
        /// Removing a token that is unknown or already removed does nothing.
        /// </summary>
        public void Unsubscribe(SubscriptionToken token)
        {
            if (token == null) return;
            lock (_locker)
            {
                _subscriptions.Remove(token);
            }
        }

        public void Publish<T>(T eventItem, string tag = "") where T : EventBase
        {
            if (eventItem == null) return;
            var type = eventItem.GetType();
            tag = tag ?? string.Empty;
            List<SubscriptionToken> targets;
            // Handlers run outside the lock on a snapshot, so a handler may subscribe or
            // unsubscribe without deadlocking or changing this delivery.
            lock (_locker)
            {
                targets = _subscriptions.Where(s => s.EventType == type && s.Tag == tag).ToList();
            }
            foreach (var target in targets)
            {
                target.Handler(eventItem);
            }
        }

        /// <summary>
        /// Same as Publish, but the handlers run on the thread pool.
        /// </summary>
        public Task PublishAsync<T>(T eventItem, string tag = "") where T : EventBase
        {
            return Task.Run(() => Publish(eventItem, tag));
        }
    }
}

/*
 * Checks the process-wide EventBus.Instance: delivery is matched on both event type and tag, and
 * an unsubscribed token gets nothing more. The bus is shared across tests, so each test removes
 * its subscriptions, and the second test uses a tag of its own.
 */
using System.Collections.Generic;
using SelreLix.Core.Events;
using Xunit;

namespace Core.Tests
{
    public class EventBusTests
    {
        class PingEvent : EventBase
        {
            public int Value { get; set; }
        }

        class OtherEvent : EventBase
        {
        }

        [Fact]
        public void PublishReachesSubscribersOfThatTypeAndTag()
        {
            var plain = new List<int>();
            var tagged = new List<int>();
            var other = 0;
            // The tokens are kept so every subscription is removed before the asserts run, and
            // none is left on the shared bus if an assert fails.
            var tokens = new[]
            {
                EventBus.Instance.Subscribe<PingEvent>(e => plain.Add(e.Value)),
                EventBus.Instance.Subscribe<PingEvent>(e => tagged.Add(e.Value), "room"),
                EventBus.Instance.Subscribe<OtherEvent>(e => other++),
            };

            EventBus.Instance.Publish(new PingEvent { Value = 1 });
            // A null tag is the empty tag used when none is given.
            EventBus.Instance.Publish(new PingEvent { Value = 2 }, null);
            EventBus.Instance.Publish(new PingEvent { Value = 3 }, "room");

            foreach (var token in tokens) EventBus.Instance.Unsubscribe(token);
            Assert.Equal(new[] { 1, 2 }, plain);
            Assert.Equal(new[] { 3 }, tagged);
            // The OtherEvent handler sees none of the three PingEvent publishes.
            Assert.Equal(0, other);
        }

        [Fact]
        public void UnsubscribeStopsDelivery()
        {
            var received = 0;
            var token = EventBus.Instance.Subscribe<OtherEvent>(e => received++, "unsubscribe");
            EventBus.Instance.Publish(new OtherEvent(), "unsubscribe");

            EventBus.Instance.Unsubscribe(token);
            EventBus.Instance.Publish(new OtherEvent(), "unsubscribe");

            Assert.Equal(1, received);
        }
    }
}

namespace SelreLix.Core.Events
{
    /// <summary>
    /// Event that carries a single value, for messages that need no class of their own.
    /// </summary>
    public class PayloadEvent<T> : EventBase
    {
        public T Payload { get; set; }

        public PayloadEvent(T payload)
        {
            Payload = payload;
        }
    }
}

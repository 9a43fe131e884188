namespace SelreLix.Core.Events
{
    /// <summary>
    /// Base of every message sent through <see cref="EventBus"/>; subscribers are matched on the
    /// event's own class.
    /// </summary>
    public abstract class EventBase
    {
    }
}

/*
 * Declares an event type with no payload, derived from EventBase.
 */
using SelreLix.Core.Events;

namespace SolsaTor.Module.Users.Events
{
    public class AgreePrivacyEvent: EventBase
    {
    }
}

/*
 * Published by RestAPIHelper for codes -1 and -2, carrying the code.
 */
using SelreLix.Core.Events;

namespace SolsaTor.Core.Web
{
    public class LogoutEvent : EventBase
    {
        public ErrorCode Code { get; set; }
    }
}

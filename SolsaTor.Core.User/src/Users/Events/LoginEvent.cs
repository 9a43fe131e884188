/*
 * Event carrying the UserInfo of a login, set once at construction.
 */
using SolsaTor.Core.User;

using SelreLix.Core.Events;

namespace SolsaTor.Core.Users.Events
{
    public class LoginEvent : EventBase
    {
        public UserInfo User { get; }

        public LoginEvent(UserInfo userInfo) => User = userInfo;
    }
}

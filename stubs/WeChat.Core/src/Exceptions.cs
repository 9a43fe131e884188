// Stands in for WeChat.Core.Exceptions: thrown when a request needs the WeChat app and it is missing.
using System;

namespace WeChat.Core.Exceptions
{
    public class WeChatNotInstalledException : Exception
    {
        public WeChatNotInstalledException() : base("微信未安装")
        {
        }
    }
}

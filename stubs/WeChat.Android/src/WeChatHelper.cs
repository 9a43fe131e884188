// Stands in for WeChat.Android's WeChatHelper, the Android implementation of IWeChatHelper: WeChat is
// not installed on this host, so sign-in and sharing are refused and no answer ever comes back.
using System;
using WeChat.Core;
using WeChat.Core.Enums;
using WeChat.Core.Exceptions;
using WeChat.Core.Resp;

namespace WeChat.Android
{
    public class WeChatHelper : IWeChatHelper
    {
        private static readonly WeChatHelper _instance = new WeChatHelper();

        private WeChatHelper()
        {
        }

        public static WeChatHelper GetInstance() => _instance;

        private string _appId;
        private string _universalLink;

        public bool IsWXAppInstalled => false;

        public event EventHandler<WeChatResponseEventArgs<AuthorizationResp>> AuthorizationResponsed
        {
            add { }
            remove { }
        }

        public void Initialize(string appId, string universalLink)
        {
            _appId = appId;
            _universalLink = universalLink;
        }

        public void RequestUserInfo() => throw new WeChatNotInstalledException();

        public void ShareMiniProgram(string linkUrl, MiniprogramType miniprogramType, string userName, string path,
            string title, string description, byte[] thumb) => throw new WeChatNotInstalledException();
    }
}

// Stands in for WeChat.Core's IWeChatHelper and WeChatResponseEventArgs<T>: what the app asks of the
// WeChat SDK wrapper (is WeChat installed, sign in through it, share a mini program) and the
// event that brings WeChat's answer back.
using System;
using WeChat.Core.Enums;
using WeChat.Core.Resp;

namespace WeChat.Core
{
    public interface IWeChatHelper
    {
        bool IsWXAppInstalled { get; }

        /// <summary>Raised with WeChat's answer to <see cref="RequestUserInfo"/>.</summary>
        event EventHandler<WeChatResponseEventArgs<AuthorizationResp>> AuthorizationResponsed;

        void Initialize(string appId, string universalLink);

        /// <summary>Opens WeChat to ask the user for sign-in; the answer comes through AuthorizationResponsed.</summary>
        void RequestUserInfo();

        void ShareMiniProgram(string linkUrl, MiniprogramType miniprogramType, string userName, string path,
            string title, string description, byte[] thumb);
    }

    public class WeChatResponseEventArgs<T> : EventArgs
    {
        public WeChatResponseEventArgs(T resp)
        {
            Resp = resp;
        }

        public T Resp { get; }
    }
}

// Stands in for WeChat.Core.Resp: WeChat's answer to a sign-in request, with its error code.
namespace WeChat.Core.Resp
{
    public enum ErrorCode
    {
        UserCanceled = -2,
    }

    public class AuthorizationResp
    {
        public ErrorCode ErrCode { get; set; }

        /// <summary>Why the sign-in failed; empty when it succeeded.</summary>
        public string Message { get; set; }

        /// <summary>The authorization code to exchange for a token.</summary>
        public string Code { get; set; }
    }
}

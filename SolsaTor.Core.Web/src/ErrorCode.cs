namespace SolsaTor.Core.Web
{
    /// <summary>
    /// Values must match the numeric codes the service returns in its reply wrapper.
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// The default a WebAPIResponse keeps when no reply was unpacked (no connection, a non-200
        /// status, an empty body).
        /// </summary>
        NetworkError = 0,
        /// <summary>
        /// 请求成功
        /// </summary>
        Success = 1,
        /// <summary>
        /// Not logged in; triggers a LogoutEvent in RestAPIHelper.
        /// </summary>
        LOGIN_MSG_NOLOGIN = -1, /* 未登录 */
        /// <summary>
        /// 异地登录
        /// </summary>
        LOGIN_MSG_KICKOUT = -2,/*　已在别处登入 */
        /// <summary>
        /// 调用的图片验证码获取接口生成的图片验证码未通过
        /// </summary>
        LOGIN_MSG_VCODE = -3, /* 图形验证码错误(force==true && check fail) */
        /// <summary>
        /// 用户名/工号/手机号/邮箱错误
        /// </summary>
        LOGIN_MSG_USERNAME = -4,/* 用户名或密码错误 */
        /// <summary>
        /// Phone number already bound to another account.
        /// </summary>
        LOGIN_MSG_PHONE_EXIT = -5,/* 手机号已存在(调用绑定接口并且有其他账户绑定该手机号码时) */
        /// <summary>
        /// These have no description here; only Success, -1 and -2 get special handling in
        /// RestAPIHelper.
        /// </summary>
        LOGIN_MSG_SESSION = -6,
        LOGIN_DATE_FORMAT = -7,
        WX_LOGIN_ACCESSTOKEN = -8, /* 微信accesstoken获取失败 */
        LOGIN_MSG_NO_PERMISSION = -9, /* 用户组无权限访问 */
        LOGIN_MSG_NEED_PAY = -10, /* 每次登录，验证用户权限 用户键值为needPayOrderID 字符串 空表示不需要支付 木有权限就弹出订单支付 下载 人工订单 SUB云服务器 这个中转到企微的支付  确认去支付后 上传到后台服务器 */
        /// <summary>
        /// -11 is not defined; an unlisted code still deserializes as a plain number and falls to
        /// the default branch.
        /// </summary>
        EXIST_MOBILE_PHONE = -12
    }
}

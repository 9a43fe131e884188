namespace SolsaTor.Core.Users.Enums
{
    public enum LoginType
    {
        /// <summary>
        /// 手机号码登录
        /// </summary>
        MobilePhone,
        /// <summary>
        /// 用户名登录
        /// </summary>
        UserName,
        /// <summary>
        /// 微信登录
        /// </summary>
        WeChat,
        /// <summary>
        /// Apple ID 登录
        /// </summary>
        AppleId,
        /// <summary>
        /// 二维码登录
        /// </summary>
        QRCode,

        /// <summary>
        /// Unknown is set to 255 apart from the others, so adding new login types before it leaves
        /// its value unchanged.
        /// </summary>
        Unknown = 255
    }
}

namespace SolsaTor.Module.Users
{
    /// <summary>
    /// The boards of the password login page; the one shown last is stored as its number.
    /// </summary>
    public enum LoginBoardType
    {
        /// <summary>
        /// 用户名密码登录
        /// </summary>
        UserName,
        /// <summary>
        /// 注册
        /// </summary>
        Registration,
        /// <summary>
        /// 设备二维码扫码登录
        /// </summary>
        QRCode,
    }
}

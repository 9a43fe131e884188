namespace SolsaTor.Module.Users.Enums
{
    /// <summary>
    /// Why the phone number is verified by SMS code.
    /// </summary>
    public enum VerifyMobilePhoneAction
    {
        /// <summary>
        /// 登录
        /// </summary>
        Login,
        /// <summary>
        /// 更换手机号前验证旧号码
        /// </summary>
        ChangeMobilePhone,
    }
}

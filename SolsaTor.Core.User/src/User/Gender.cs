namespace SolsaTor.Core.User
{
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so a new UserInfo defaults to it.
        /// </summary>
        Unknown,
        /// <summary>
        /// 男
        /// </summary>
        Male,
        /// <summary>
        /// 女
        /// </summary>
        Female
    }
}

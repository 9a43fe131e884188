namespace SolsaTor.Module.Users
{
    /// <summary>
    /// What the app tells the user module through UserModule.Init: the pages to open around login,
    /// the agreement addresses, and which optional rows and sign-in methods to offer.
    /// </summary>
    public class UserModuleConfiguration
    {
        /// <summary>
        /// Registered page name of the login page, e.g. "LoginPage" or "PwdLoginPage".
        /// </summary>
        public string LoginPage { get; set; }

        /// <summary>
        /// Page opened after a login whose profile needs nothing more.
        /// </summary>
        public string LoginNextPageUrl { get; set; }

        /// <summary>
        /// Page opened after the profile of a new account is saved; when empty, the login next page
        /// is used.
        /// </summary>
        public string RegisterNextPageUrl { get; set; }

        /// <summary>
        /// Agreement addresses, relative to the server's HTTPS address.
        /// </summary>
        public string UserAgreementUrl { get; set; }

        public string PrivacyAgreementUrl { get; set; }

        /// <summary>
        /// Sends no SMS and always opens the profile page after login.
        /// </summary>
        public bool DebugMode { get; set; }

        /// <summary>
        /// Asks for privacy consent on the first launch (Android only).
        /// </summary>
        public bool ShowPrivacyPage { get; set; }

        public bool EnableCloseAccount { get; set; }

        /// <summary>
        /// Shows the WeChat row on the account page.
        /// </summary>
        public bool UseWeChat { get; set; }

        /// <summary>
        /// Offers sign in with Apple on iOS 13 and later.
        /// </summary>
        public bool UseAppleId { get; set; }

        /// <summary>
        /// Shows the address rows; on by default, since saving a new profile requires an address.
        /// </summary>
        public bool NeedAddress { get; set; } = true;

        /// <summary>
        /// Sends an account with an empty profile to the profile page after login; on by default, as
        /// the app's first page does for a signed-in user.
        /// </summary>
        public bool CanEditUserInfo { get; set; } = true;
    }
}

namespace evvevo
{
    /// <summary>The pages the app's own views open by name.</summary>
    public static class NavigationPages
    {
        /// <summary>The membership page, where a plan is bought.</summary>
        public const string VIPPage = "ServiceListPage";

        /// <summary>The Wi-Fi box's network settings (the device module's page).</summary>
        public const string WiFiControlPage = "SetWifiInfoPage";
    }
}

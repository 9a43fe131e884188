namespace SelreLix.Droid.Constans
{
    /// <summary>
    /// Request codes of the services' permission requests; the activity hands every result to
    /// each service, so each code names one request.
    /// </summary>
    public enum RequestPermissionCode
    {
        REQUEST_BLUETOOTH_PERMISSION = 1,
        REQUEST_CODE_PERMISSION_LOCATION = 2,
        REQUEST_CODE_PERMISSION_BACKGROUND_LOCATION = 3,
        /// <summary>
        /// WifiService's request for fine location before a scan.
        /// </summary>
        AccessFineLocation = 7,
    }
}

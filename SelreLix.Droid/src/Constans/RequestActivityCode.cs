namespace SelreLix.Droid.Constans
{
    /// <summary>
    /// Request codes of the system screens the services open with StartActivityForResult; the
    /// activity hands every result to each service, so each code names one screen.
    /// </summary>
    public enum RequestActivityCode
    {
        REQUEST_ENABLE_BT = 1,
        REQUEST_ENABLE_GPS = 2,
        REQUEST_IGNORE_BATTERY = 3,
    }
}

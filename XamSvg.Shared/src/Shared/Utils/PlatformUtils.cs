namespace XamSvg.Shared.Utils
{
    /// <summary>
    ///     Platform specific values.
    /// </summary>
    public static class PlatformUtils
    {
        /// <summary>
        ///     Main screen scale on iOS.
        /// </summary>
        public static double IosMainScale { get; set; }
    }
}

namespace App.Svg
{
    /// <summary>
    /// Holds what Bootstrap hands over at start-up: the app's package name and the library's
    /// localization text.
    /// </summary>
    internal static class StartupInfo
    {
        internal static string PackageName { get; private set; }

        internal static string Localization { get; private set; }

        public static void SetPackageName(string packageName) => PackageName = packageName;

        public static void SetLocalization(string localization) => Localization = localization;
    }
}

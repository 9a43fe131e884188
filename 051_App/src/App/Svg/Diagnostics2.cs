namespace App.Svg
{
    /// <summary>
    /// Holds what Bootstrap hands over at start-up: the app's package name and the library's
    /// localization text.
    /// </summary>
    internal static class Diagnostics2
    {
        internal static string LocalStyle { get; private set; }

        internal static string Localization { get; private set; }

        public static void SetLocalStyle(string localStyle) => LocalStyle = localStyle;

        public static void SetLocalization(string localization) => Localization = localization;
    }
}

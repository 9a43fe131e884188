using StringResources;

namespace App.Svg
{
    internal static class Bootstrap
    {
        /// <summary>
        /// Reads the application context, so the Android application must already be running.
        /// </summary>
        public static void Initialize()
        {
            Diagnostics2.SetLocalStyle(global::Android.App.Application.Context.PackageName);
            Diagnostics2.SetLocalization(ResourceStrings.LocalizedString02());
        }
    }
}

/*
 * Hands the app's package name and one resource string to StartupInfo before anything else runs.
 */
using StringResources;

namespace App.Svg
{
    internal static class Bootstrap
    {
        public static void Initialize()
        {
            StartupInfo.SetPackageName(global::Android.App.Application.Context.PackageName);
            StartupInfo.SetLocalization(ResourceStrings.LocalizedString02());
        }
    }
}

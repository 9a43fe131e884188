/*
 * Supplies Android storage paths to the shared core. The static constructor passes the app-private
 * data and cache directories to FileSystemConstants once. PublicAppDataDirectory returns the
 * app-specific external files directory, or an empty string when none is available.
 */
using SelreLix.Core.Services;
using Xamarin.Essentials;
using Application = Android.App.Application;

namespace SelreLix.Droid.Services
{
    public class FileService : IFileService
    {
        static FileService()
        {
            FileSystemConstants.Set(FileSystem.AppDataDirectory, FileSystem.CacheDirectory);
        }

        public string PublicAppDataDirectory
        {
            get
            {
                var directory = global::Xamarin.Essentials.Platform.CurrentActivity.GetExternalFilesDir("");
                if (directory != null)
                    return global::Xamarin.Essentials.Platform.CurrentActivity.GetExternalFilesDir("").AbsolutePath;
                else
                    return "";
            }
        }
    }
}

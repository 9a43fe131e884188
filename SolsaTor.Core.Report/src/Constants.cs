/*
 * Root folders in the app's data directory where uploaders keep raw report files, with one
 * subfolder per report type.
 */
using System.IO;
using Xamarin.Essentials;

namespace SolsaTor.Core.Report
{
    public static class Constants
    {
        private static readonly string Root = FileSystem.AppDataDirectory;

        public static readonly string UPLOAD_DIRECTORY = Path.Combine(Root, "Upload");

        public static readonly string CACHE_DIRECTORY = Path.Combine(Root, "Cache");
    }
}

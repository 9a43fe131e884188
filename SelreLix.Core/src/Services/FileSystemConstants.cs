namespace SelreLix.Core.Services
{
    /// <summary>
    /// The app's private data and cache folders, handed over once by the platform's file service
    /// so shared code can build paths without platform calls.
    /// </summary>
    public static class FileSystemConstants
    {
        public static string AppDataDirectory { get; private set; }

        public static string CacheDirectory { get; private set; }

        public static void Set(string appDataDirectory, string cacheDirectory)
        {
            AppDataDirectory = appDataDirectory;
            CacheDirectory = cacheDirectory;
        }
    }
}

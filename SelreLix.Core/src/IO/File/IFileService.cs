namespace SelreLix.Core.IO.File
{
    /// <summary>
    /// Shared-storage folders of the device and simple file operations.
    /// </summary>
    public interface IFileService
    {
        string SDCardFolder { get; }

        /// <summary>
        /// Removable card folder, or null when there is none.
        /// </summary>
        string ShareFolder { get; }

        string DownloadFolder { get; }

        /// <summary>
        /// Copies over an existing file; false when the copy failed.
        /// </summary>
        bool Copy(string originalPath, string destPath);

        string GetLocalFilePath(string filename);
    }
}

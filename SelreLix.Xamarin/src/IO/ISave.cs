using System.IO;

namespace SelreLix.Xamarin.IO
{
    /// <summary>Writes a file for the user to keep, on the platform's storage.</summary>
    public interface ISave
    {
        /// <summary>Replaces a file of that name; a null directory means the platform's default folder.</summary>
        void SaveFile(MemoryStream stream, string fileName, string directory);
    }
}

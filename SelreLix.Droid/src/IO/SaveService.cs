/*
 * Writes a memory stream's contents to a named file, replacing any existing file and creating the
 * folder when needed.
 */
using Java.IO;
using System.IO;
using SelreLix.Droid.IO.File;

namespace SelreLix.Droid.IO
{
    public class SaveService : SelreLix.Xamarin.IO.ISave
    {
        public void SaveFile(MemoryStream stream, string fileName, string directory)
        {
            // A null directory falls back to the external storage root that FileService reports.
            directory = directory ?? new FileService().SDCardFolder;

            if (!System.IO.Directory.Exists(directory))
                System.IO.Directory.CreateDirectory(directory);

            var fileToWrite = new Java.IO.File(directory, fileName);
            if (fileToWrite.Exists()) fileToWrite.Delete();
            var output = new FileOutputStream(fileToWrite);
            // ToArray copies the whole buffer regardless of Position, so a stream already read to
            // its end is still written in full.
            output.Write(stream.ToArray());
            output.Flush();
            output.Close();
        }
    }
}

/*
 * Holds a required, non-empty file path and exposes its lower-cased name without extension, plus
 * that name with its first character removed.
 */
using System;
using System.IO;

namespace BRARENEX.Plugin.Audio.Model
{
    public class AudioFile
    {
        public string FilePath { get; private set; }

        public string FileName
        {
            get
            {
                return Path.GetFileNameWithoutExtension(FilePath).ToLower();
            }
        }

        public string FileNameWithoutPrefix
        {
            get
            {
                // For "C:\A\XBeep.MP3" this yields "beep"; Remove throws if the name is empty.
                return FileName.Remove(0, 1);
            }
        }

        public AudioFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException();
            }
            FilePath = filePath;
        }
    }
}

// Stand-in for Mono.Android's Java.IO: files and file output streams over System.IO (OutputStream
// also as the base of a bound Java stream); RandomAccessFile only as the type binding signatures name.
using System;

namespace Java.IO
{
    /// <summary>
    /// Backs Java file objects with plain System.IO paths and a FileStream, and turns .NET open
    /// failures into Java's FileNotFoundException.
    /// </summary>
    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message) { }
    }

    public class File : Java.Lang.Object
    {
        private readonly string _path;

        public File(string pathname) { _path = pathname; }
        public File(string parent, string child) { _path = System.IO.Path.Combine(parent ?? string.Empty, child); }
        public File(File parent, string child) : this(parent?.Path, child) { }

        public string Path => _path;
        /// <summary>
        /// GetFullPath collapses "." and ".." segments, whereas Java's getAbsolutePath keeps them
        /// as written.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath(_path);
        public string Name => System.IO.Path.GetFileName(_path.TrimEnd('/'));
        public bool IsDirectory => System.IO.Directory.Exists(_path);
        public bool IsFile => System.IO.File.Exists(_path);

        public bool Exists() => IsFile || IsDirectory;

        public long Length() => IsFile ? new System.IO.FileInfo(_path).Length : 0;

        public bool Mkdirs()
        {
            if (Exists()) return false;
            // A failure here throws from CreateDirectory, whereas Java's mkdirs returns false.
            System.IO.Directory.CreateDirectory(_path);
            return true;
        }

        public bool Delete()
        {
            try
            {
                if (IsFile) System.IO.File.Delete(_path);
                else if (IsDirectory) System.IO.Directory.Delete(_path);
                else return false;
                return true;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
        }

        public override string ToString() => _path;
    }

    public abstract class OutputStream : Java.Lang.Object
    {
        protected OutputStream() { }
        protected OutputStream(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void Write(byte[] buffer, int offset, int count);
        public void Write(byte[] buffer) => Write(buffer, 0, buffer.Length);
        public virtual void Flush() { }
        public virtual void Close() { }
    }

    public class FileOutputStream : OutputStream
    {
        private System.IO.FileStream _stream;

        public FileOutputStream(File file) : this(file.Path) { }

        public FileOutputStream(string name)
        {
            try
            {
                _stream = new System.IO.FileStream(name, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException)
            {
                throw new Java.IO.FileNotFoundException(name + ": " + e.Message);
            }
        }

        public override void Write(byte[] buffer, int offset, int count) => Stream.Write(buffer, offset, count);

        public override void Flush() => Stream.Flush();

        public override void Close()
        {
            _stream?.Dispose();
            _stream = null;
        }

        private System.IO.FileStream Stream => _stream ?? throw new IOException("Stream Closed");

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
        }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message) { }
    }

    public class RandomAccessFile : Java.Lang.Object
    {
        protected RandomAccessFile(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

// Stand-in for Mono.Android's java.io.Closeable and java.io.InputStream bindings, as the binding
// parts name them: Closeable with the close their classes implement, InputStream as the peer base
// of a Java input stream whose one-byte read a subclass binds.
using System;
using Android.Runtime;

namespace Java.IO
{
    [Register("java/io/Closeable", "", "Java.IO.ICloseableInvoker")]
    public interface ICloseable : IJavaObject
    {
        void Close();
    }

    [Register("java/io/InputStream", DoNotGenerateAcw = true)]
    public abstract class InputStream : Java.Lang.Object
    {
        protected InputStream(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Read();
    }
}

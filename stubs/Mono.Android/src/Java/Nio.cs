// Stand-in for Mono.Android's java.nio bindings (ByteBuffer, ByteOrder, channels.FileChannel), as
// the types binding signatures name: peers of Java objects that the bindings pass and receive.
using System;
using Android.Runtime;

namespace Java.Nio
{
    [Register("java/nio/ByteBuffer", DoNotGenerateAcw = true)]
    public abstract class ByteBuffer : Java.Lang.Object
    {
        protected ByteBuffer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/nio/ByteOrder", DoNotGenerateAcw = true)]
    public sealed class ByteOrder : Java.Lang.Object
    {
        internal ByteOrder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Nio.Channels
{
    [Register("java/nio/channels/FileChannel", DoNotGenerateAcw = true)]
    public abstract class FileChannel : Java.Lang.Object
    {
        protected FileChannel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

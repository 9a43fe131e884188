// Stand-in for Mono.Android's java.util bindings that binding signatures name (Comparator,
// Enumeration, HashSet, Properties, regex.Pattern, zip.ZipFile, zip.ZipEntry) as peers of the Java
// objects passed and received, and java.util.zip.DeflaterOutputStream, the base of a bound zip
// stream, whose writes go to its Java object through the JNI layer as a binding's do.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Util
{
    /// <summary>
    /// IComparator and IEnumeration declare no methods in this stub, unlike Mono.Android, where
    /// they carry Compare, and HasMoreElements and NextElement.
    /// </summary>
    [Register("java/util/Comparator", "", "Java.Util.IComparatorInvoker")]
    public interface IComparator : IJavaObject { }

    [Register("java/util/Enumeration", "", "Java.Util.IEnumerationInvoker")]
    public interface IEnumeration : IJavaObject { }

    /// <summary>
    /// HashSet, Properties, Pattern, ZipFile and ZipEntry here hold only the peer constructor,
    /// while Mono.Android's bindings also expose their Java methods, such as Add, GetProperty,
    /// Compile or GetEntry.
    /// </summary>
    [Register("java/util/HashSet", DoNotGenerateAcw = true)]
    public class HashSet : Java.Lang.Object
    {
        protected HashSet(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/util/Properties", DoNotGenerateAcw = true)]
    public class Properties : Java.Lang.Object
    {
        protected Properties(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Util.Regex
{
    [Register("java/util/regex/Pattern", DoNotGenerateAcw = true)]
    public sealed class Pattern : Java.Lang.Object
    {
        internal Pattern(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Util.Zip
{
    [Register("java/util/zip/ZipFile", DoNotGenerateAcw = true)]
    public class ZipFile : Java.Lang.Object
    {
        protected ZipFile(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/util/zip/ZipEntry", DoNotGenerateAcw = true)]
    public class ZipEntry : Java.Lang.Object
    {
        protected ZipEntry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/util/zip/DeflaterOutputStream", DoNotGenerateAcw = true)]
    public class DeflaterOutputStream : Java.IO.OutputStream
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("java/util/zip/DeflaterOutputStream", typeof(DeflaterOutputStream));

        public override JniPeerMembers JniPeerMembers => _members;

        protected DeflaterOutputStream(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register("write", "([BII)V", "")]
        public override unsafe void Write(byte[] buffer, int offset, int count)
        {
            IntPtr native_buffer = JNIEnv.NewArray(buffer);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_buffer);
                __args[1] = new JniArgumentValue(offset);
                __args[2] = new JniArgumentValue(count);
                _members.InstanceMethods.InvokeVirtualVoidMethod("write.([BII)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_buffer);
            }
        }
    }
}

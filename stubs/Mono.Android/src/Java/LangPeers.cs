// Stand-in for Mono.Android's java.lang.Comparable and java.lang.ClassLoader bindings, as the
// binding parts name them: Comparable with the compareTo their item classes implement,
// ClassLoader as the peer of a Java class loader passed and received.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Comparable", "", "Java.Lang.IComparableInvoker")]
    public interface IComparable : IJavaObject
    {
        int CompareTo(Java.Lang.Object another);
    }

    [Register("java/lang/ClassLoader", DoNotGenerateAcw = true)]
    public abstract class ClassLoader : Java.Lang.Object
    {
        protected ClassLoader(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

// Stand-in for Mono.Android's JNI side of Android.Runtime: JNIEnv (references, strings, arrays,
// method IDs and calls, instance creation), XAPeerMembers, JValue, JNINativeWrapper, and the
// marshalers the bindings use for streams, char sequences, arrays, lists and maps. The Java side is
// Android.Hosting.JavaVM: it records each call and keeps what a reference refers to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Android.Hosting;

namespace Android.Runtime
{
    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface) : base(jniPeerTypeName, managedPeerType) { }
    }

    /// <summary>One argument of a JNIEnv call.</summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] private readonly bool z;
        [FieldOffset(0)] private readonly sbyte b;
        [FieldOffset(0)] private readonly char c;
        [FieldOffset(0)] private readonly short s;
        [FieldOffset(0)] private readonly int i;
        [FieldOffset(0)] private readonly long j;
        [FieldOffset(0)] private readonly float f;
        [FieldOffset(0)] private readonly double d;
        [FieldOffset(0)] private readonly IntPtr l;

        public JValue(bool value) : this() { z = value; }
        public JValue(sbyte value) : this() { b = value; }
        public JValue(char value) : this() { c = value; }
        public JValue(short value) : this() { s = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(float value) : this() { f = value; }
        public JValue(double value) : this() { d = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>Java calls the managed side straight through the delegate here.</summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class JNIEnv
    {
        public static IntPtr StartCreateInstance(string jniClassName, string constructorSignature, params JValue[] constructorParameters)
        {
            JavaVM.Record(jniClassName, "<init>." + constructorSignature, JniCallKind.Constructor);
            return JavaVM.NewObject(jniClassName);
        }

        /// <summary>
        /// Empty body: the constructor arguments reach no Java object here, whereas on a device
        /// they are passed to the Java constructor.
        /// </summary>
        public static void FinishCreateInstance(IntPtr instance, string constructorSignature, params JValue[] constructorParameters) { }

        public static void DeleteLocalRef(IntPtr handle) => JavaVM.DeleteRef(handle);

        public static void DeleteGlobalRef(IntPtr handle) => JavaVM.DeleteRef(handle);

        public static IntPtr NewGlobalRef(IntPtr handle) => JavaVM.NewRef(JavaVM.Get(handle));

        public static IntPtr GetObjectClass(IntPtr handle)
        {
            var entry = JavaVM.Get(handle);
            return entry == null ? IntPtr.Zero : JavaVM.NewRef(JavaVM.ClassEntry(entry.ClassName));
        }

        public static string GetClassNameFromInstance(IntPtr handle) => JavaVM.Get(handle)?.ClassName.Replace('/', '.');

        /// <summary>Whether the object is of the class: the same class, or a managed peer whose type is one.</summary>
        public static bool IsInstanceOf(IntPtr handle, IntPtr klass)
        {
            var entry = JavaVM.Get(handle);
            var className = JavaVM.Get(klass)?.Value as string;
            if (entry == null || className == null) return false;
            // A Java subclass of klass gives false here unless the managed peer's type matches.
            // JNI's IsInstanceOf follows the Java class hierarchy.
            if (entry.ClassName == className || className == "java/lang/Object") return true;
            return entry.Peer != null && entry.Peer.TryGetTarget(out var peer) && JavaVM.Is(peer.GetType(), className);
        }

        public static IntPtr NewString(string text) => JavaVM.NewValue("java/lang/String", text);

        public static IntPtr NewString(Java.Lang.ICharSequence text) => NewString(text?.ToString());

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var entry = JavaVM.Get(value);
            if (transfer != JniHandleOwnership.DoNotTransfer) JavaVM.DeleteRef(value);
            if (entry == null) return null;
            if (entry.Value is string s) return s;
            return entry.Peer != null && entry.Peer.TryGetTarget(out var peer) ? peer.ToString() : null;
        }

        /// <summary>A local reference to the object: its own Java object, or a string for a boxed one.</summary>
        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            if (value == null) return IntPtr.Zero;
            if (value is Java.Lang.String s) return NewString(s.ToString());
            var entry = JavaVM.Get(value.Handle);
            if (entry != null) return JavaVM.NewRef(entry);
            var handle = JavaVM.NewObject(JavaVM.ClassName(value.GetType()));
            JavaVM.Bind(handle, value, null);
            return handle;
        }

        public static IntPtr NewArray<T>(T[] array) => JavaVM.NewValue(ArrayClass(typeof(T)), array?.Clone());

        public static IntPtr NewArray<T>(IList<T> array) => JavaVM.NewValue(ArrayClass(typeof(T)), array?.ToArray());

        public static Array GetArray(IntPtr array, JniHandleOwnership transfer, Type elementType)
        {
            var value = JavaVM.Get(array)?.Value as Array;
            if (transfer != JniHandleOwnership.DoNotTransfer) JavaVM.DeleteRef(array);
            if (value == null) return null;
            var copy = Array.CreateInstance(elementType, value.Length);
            Array.Copy(value, copy, value.Length);
            return copy;
        }

        public static T[] GetArray<T>(IntPtr array) => (T[])GetArray(array, JniHandleOwnership.DoNotTransfer, typeof(T));

        /// <summary>Java array → managed array.</summary>
        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            if (JavaVM.Get(src)?.Value is Array value && dest != null)
                Array.Copy(value, dest, Math.Min(value.Length, dest.Length));
        }

        /// <summary>Managed array → Java array.</summary>
        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            if (JavaVM.Get(dest)?.Value is Array value && src != null)
                Array.Copy(src, value, Math.Min(value.Length, src.Length));
        }

        private static string ArrayClass(Type element) =>
            "[" + (element == typeof(byte) ? "B" : element == typeof(short) ? "S" : element == typeof(int) ? "I" : element == typeof(long) ? "J"
                : element == typeof(bool) ? "Z" : element == typeof(char) ? "C" : element == typeof(float) ? "F" : element == typeof(double) ? "D"
                : element.IsArray ? ArrayClass(element.GetElementType()) : "L" + (element == typeof(string) ? "java/lang/String" : JavaVM.ClassName(element)) + ";");

        /// <summary>
        /// An ID is always returned, and an unknown class falls back to java/lang/Object. JNI's
        /// GetMethodID throws NoSuchMethodError when no such method exists.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) =>
            JavaVM.MethodId(JavaVM.Get(kls)?.Value as string ?? "java/lang/Object", name, signature);

        private static void Record(IntPtr methodId)
        {
            var method = JavaVM.Method(methodId);
            JavaVM.Record(method.Class, method.Name + "." + method.Signature, JniCallKind.Method);
        }

        /// <summary>
        /// The call is only recorded, and nothing runs on the object or reads the arguments, unlike
        /// JNI, which invokes the Java method.
        /// </summary>
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Record(jmethod);
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Record(jmethod);
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Record(jmethod);

        /// <summary>
        /// These return fixed values (false or 0) after recording the call, instead of the Java
        /// method's result as JNI gives.
        /// </summary>
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) { Record(jmethod); return false; }
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { Record(jmethod); return false; }
        public static unsafe sbyte CallByteMethod(IntPtr jobject, IntPtr jmethod) { Record(jmethod); return 0; }
        public static unsafe sbyte CallByteMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { Record(jmethod); return 0; }
        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod) { Record(jmethod); return 0; }
        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { Record(jmethod); return 0; }

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => CallObjectMethod(jobject, jmethod, null);

        /// <summary>
        /// The returned reference is built from the method's signature alone. No method runs and
        /// the arguments are ignored, unlike JNI, which returns what the Java method returned.
        /// </summary>
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            Record(jmethod);
            return JavaVM.NewReturnValue(JavaVM.Method(jmethod).Signature);
        }
    }

    public static class CharSequence
    {
        public static IntPtr ToLocalJniHandle(string value) => JNIEnv.NewString(value);
        public static IntPtr ToLocalJniHandle(Java.Lang.ICharSequence value) => JNIEnv.NewString(value?.ToString());
    }

    /// <summary>A .NET stream handed to Java as a java.io.InputStream.</summary>
    public static class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream value) => JavaVM.NewValue("java/io/InputStream", value);
    }

    public static class InputStreamInvoker
    {
        /// <summary>The stream a Java InputStream reads: the .NET stream it was made from, or an empty one.</summary>
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => StreamOf(handle, transfer);

        internal static Stream StreamOf(IntPtr handle, JniHandleOwnership transfer)
        {
            var entry = JavaVM.Get(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer) JavaVM.DeleteRef(handle);
            return entry == null ? null : entry.Value as Stream ?? new MemoryStream();
        }
    }

    /// <summary>A .NET stream handed to Java as a java.io.OutputStream.</summary>
    public static class OutputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream value) => JavaVM.NewValue("java/io/OutputStream", value);
    }

    public static class OutputStreamInvoker
    {
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => InputStreamInvoker.StreamOf(handle, transfer);
    }

    /// <summary>The contents of a Java collection: the managed copy it was made from, or empty for one Java made.</summary>
    internal static class JavaCollections
    {
        internal static IntPtr ToLocalJniHandle(string className, object items) => JavaVM.NewValue(className, items);

        internal static T FromJniHandle<T>(IntPtr handle, JniHandleOwnership transfer, Func<T> empty) where T : class
        {
            var entry = JavaVM.Get(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer) JavaVM.DeleteRef(handle);
            return entry == null ? null : entry.Value as T ?? empty();
        }
    }

    public static class JavaList
    {
        public static IntPtr ToLocalJniHandle(IList items) => JavaCollections.ToLocalJniHandle("java/util/ArrayList", items == null ? null : new ArrayList(items));
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaCollections.FromJniHandle<IList>(handle, transfer, () => new ArrayList());
    }

    public static class JavaList<T>
    {
        public static IntPtr ToLocalJniHandle(IList<T> items) => JavaCollections.ToLocalJniHandle("java/util/ArrayList", items == null ? null : new List<T>(items));
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaCollections.FromJniHandle<IList<T>>(handle, transfer, () => new List<T>());
    }

    public static class JavaCollection<T>
    {
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => JavaCollections.ToLocalJniHandle("java/util/ArrayList", items == null ? null : new List<T>(items));
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaCollections.FromJniHandle<ICollection<T>>(handle, transfer, () => new List<T>());
    }

    public static class JavaDictionary
    {
        public static IntPtr ToLocalJniHandle(IDictionary items) => JavaCollections.ToLocalJniHandle("java/util/HashMap", items == null ? null : new Hashtable(items));
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaCollections.FromJniHandle<IDictionary>(handle, transfer, () => new Hashtable());
    }

    public static class JavaDictionary<K, V>
    {
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items) => JavaCollections.ToLocalJniHandle("java/util/HashMap", items == null ? null : new Dictionary<K, V>(items));
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaCollections.FromJniHandle<IDictionary<K, V>>(handle, transfer, () => new Dictionary<K, V>());
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class IntDefAttribute : Attribute
    {
        public string Type { get; set; }
        public string[] Fields { get; set; }
    }
}

// Stand-in for Mono.Android's Android.Runtime (peer interface, handle ownership, binding
// attributes, JavaCast) and for Java.Interop's ExportAttribute (Mono.Android.Export).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
        DoNotRegister = 16,
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }

    /// <summary>Names the Java type or member a .NET one stands for; Java.Lang.Class looks names up by it.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    public static class Extensions
    {
        /// <summary>With no VM, a cast holds exactly when the object already is a T.</summary>
        public static T JavaCast<T>(this IJavaObject instance) where T : class, IJavaObject
        {
            if (instance == null) return null;
            return instance as T ?? throw new InvalidCastException($"Unable to convert instance of type '{instance.GetType()}' to type '{typeof(T)}'.");
        }
    }

    /// <summary>A Java array of objects, as handed where one Java object is expected.</summary>
    public sealed class JavaArray<T> : Java.Lang.Object, IReadOnlyList<T>
    {
        private readonly T[] _items;
        public JavaArray(T[] items) { _items = items; }

        public static IntPtr ToLocalJniHandle(IList<T> value) => JNIEnv.NewArray(value);

        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => (T[])JNIEnv.GetArray(handle, transfer, typeof(T));

        public T this[int index] => _items[index];
        public int Count => _items.Length;
        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)_items).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }
}

namespace Java.Interop
{
    /// <summary>Exports a method to Java under the given name; WebView's script bridge finds methods by it.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; set; }
    }
}

// Not an Android API: the Java side of the JNI layer on this machine. No Java library runs here: a
// binding's call into Java reaches this table, which records the class and the "name.signature"
// member the binding names (Calls), holds the references the bindings make and release (strings,
// arrays, objects, classes), keeps field values, and answers each method with a plain value: the
// default of its return type, or a new object of the class its signature returns.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Android.Hosting
{
    public enum JniCallKind
    {
        Constructor,
        Method,
        StaticMethod,
        Field,
        StaticField,
    }

    /// <summary>One call a binding made into Java: the JNI class name and the member as "name.signature".</summary>
    public sealed record JniCall(string Type, string Member, JniCallKind Kind);

    public static class JavaVM
    {
        /// <summary>A Java object, string, array or class that one or more handles refer to.</summary>
        internal sealed class Entry
        {
            public string ClassName;
            public object Value;
            public WeakReference<object> Peer;
            public readonly Dictionary<string, object> Fields = new Dictionary<string, object>();
        }

        private static readonly object Lock = new object();
        private static readonly List<JniCall> _calls = new List<JniCall>();
        private static readonly Dictionary<IntPtr, Entry> _handles = new Dictionary<IntPtr, Entry>();
        private static readonly Dictionary<string, Entry> _classes = new Dictionary<string, Entry>();
        private static readonly Dictionary<string, IntPtr> _classHandles = new Dictionary<string, IntPtr>();
        private static readonly List<(string Class, string Name, string Signature)> _methodIds = new List<(string, string, string)>();
        private static long _next;

        /// <summary>The calls the bindings have made into Java, oldest first.</summary>
        public static IReadOnlyList<JniCall> Calls
        {
            get { lock (Lock) return _calls.ToList(); }
        }

        public static void ClearCalls()
        {
            lock (Lock) _calls.Clear();
        }

        internal static void Record(string type, string member, JniCallKind kind)
        {
            lock (Lock) _calls.Add(new JniCall(type, member, kind));
        }

        internal static IntPtr NewRef(Entry entry)
        {
            if (entry == null) return IntPtr.Zero;
            lock (Lock)
            {
                var handle = new IntPtr(++_next);
                _handles[handle] = entry;
                return handle;
            }
        }

        internal static IntPtr NewObject(string className) => NewRef(new Entry { ClassName = className });

        internal static IntPtr NewValue(string className, object value) =>
            value == null ? IntPtr.Zero : NewRef(new Entry { ClassName = className, Value = value });

        internal static Entry Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return null;
            lock (Lock) return _handles.TryGetValue(handle, out var entry) ? entry : null;
        }

        internal static void DeleteRef(IntPtr handle)
        {
            lock (Lock) _handles.Remove(handle);
        }

        /// <summary>Binds a managed peer to the Java object its handle refers to.</summary>
        internal static void Bind(IntPtr handle, object peer, string className)
        {
            if (handle == IntPtr.Zero) return;
            lock (Lock)
            {
                if (!_handles.TryGetValue(handle, out var entry)) _handles[handle] = entry = new Entry { ClassName = className };
                entry.Peer = new WeakReference<object>(peer);
            }
        }

        /// <summary>The one global reference to the class of that name.</summary>
        internal static IntPtr ClassRef(string className)
        {
            lock (Lock)
            {
                if (!_classHandles.TryGetValue(className, out var handle))
                    _classHandles[className] = handle = NewRef(ClassEntry(className));
                return handle;
            }
        }

        internal static Entry ClassEntry(string className)
        {
            lock (Lock)
            {
                if (!_classes.TryGetValue(className, out var entry))
                    _classes[className] = entry = new Entry { ClassName = "java/lang/Class", Value = className };
                return entry;
            }
        }

        internal static IntPtr MethodId(string className, string name, string signature)
        {
            lock (Lock)
            {
                var key = (className, name, signature);
                var index = _methodIds.IndexOf(key);
                if (index < 0)
                {
                    _methodIds.Add(key);
                    index = _methodIds.Count - 1;
                }
                return new IntPtr(index + 1);
            }
        }

        internal static (string Class, string Name, string Signature) Method(IntPtr id)
        {
            lock (Lock) return _methodIds[(int)id - 1];
        }

        internal static object GetField(Entry holder, string member)
        {
            if (holder == null) return null;
            lock (Lock) return holder.Fields.TryGetValue(member, out var value) ? value : null;
        }

        internal static void SetField(Entry holder, string member, object value)
        {
            if (holder == null) return;
            lock (Lock) holder.Fields[member] = value;
        }

        /// <summary>The plain answer to an object-returning method: null for a string or an array, else a new object of the class returned.</summary>
        internal static IntPtr NewReturnValue(string signature)
        {
            var returned = signature.Substring(signature.LastIndexOf(')') + 1);
            if (!returned.StartsWith("L") || returned == "Ljava/lang/String;") return IntPtr.Zero;
            return NewObject(returned.Substring(1, returned.Length - 2));
        }

        /// <summary>The JNI class name of a managed peer type: the nearest [Register] name up its bases.</summary>
        internal static string ClassName(Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var register = t.GetCustomAttribute<RegisterAttribute>(false);
                if (register != null) return register.Name;
            }
            return "java/lang/Object";
        }

        /// <summary>Whether a managed type is, or derives from or implements, the Java type of that name.</summary>
        internal static bool Is(Type type, string className)
        {
            if (className == "java/lang/Object") return true;
            for (var t = type; t != null; t = t.BaseType)
                if (t.GetCustomAttribute<RegisterAttribute>(false)?.Name == className) return true;
            return type.GetInterfaces().Any(i => i.GetCustomAttribute<RegisterAttribute>(false)?.Name == className);
        }
    }
}

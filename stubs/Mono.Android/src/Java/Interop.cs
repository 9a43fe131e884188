// Stand-in for Java.Interop's JNI peer layer as the binding libraries call it: the member tables
// (JniPeerMembers with its instance/static methods and fields), object references, argument
// values, the peer interface, TypeManager's package registry and EventHelper. Every call reaches
// Android.Hosting.JavaVM, which records it and answers with a plain value.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Android.Hosting;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
        JniPeerMembers JniPeerMembers { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
        public bool IsValid => Handle != IntPtr.Zero;
    }

    /// <summary>One argument of a JNI call, as the bindings build them on the stack.</summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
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

        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(sbyte value) : this() { b = value; }
        public JniArgumentValue(char value) : this() { c = value; }
        public JniArgumentValue(short value) : this() { s = value; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        public JniArgumentValue(float value) : this() { f = value; }
        public JniArgumentValue(double value) : this() { d = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
        public JniArgumentValue(JniObjectReference value) : this() { l = value.Handle; }
        public JniArgumentValue(IJavaPeerable value) : this() { l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }
    }

    /// <summary>A Java class as the member tables know it: its JNI name and its global reference.</summary>
    public sealed class JniType
    {
        internal JniType(string name) { Name = name; }
        public string Name { get; }
        public JniObjectReference PeerReference => new JniObjectReference(JavaVM.ClassRef(Name));
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }
        public string[] TypeParameters { get; }
    }

    /// <summary>The members of one Java class that a binding calls, named "name.signature".</summary>
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        public JniType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        private string Name => JniPeerType.Name;

        /// <summary>
        /// A stored value of another type, or no stored value at all, reads as default(T) instead
        /// of failing. For example, a long stored under a field that is read with GetInt32Value
        /// comes back as 0.
        /// </summary>
        private static T Default<T>(object value) => value is T t ? t : default;

        /// <summary>
        /// Only a stored JavaVM.Entry yields a new reference. Any other stored value, or none,
        /// comes back as a zero handle, whose IsValid is false.
        /// </summary>
        private static JniObjectReference Reference(object value) =>
            new JniObjectReference(value is JavaVM.Entry entry ? JavaVM.NewRef(entry) : IntPtr.Zero);

        public sealed class JniInstanceMethods
        {
            private readonly JniPeerMembers _members;
            internal JniInstanceMethods(JniPeerMembers members) { _members = members; }

            /// <summary>Makes the Java object: of this class, or of the managed subclass's own registered class.</summary>
            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                // The constructor arguments are ignored here: the object is made from the class
                // name alone and the call is only recorded, whereas Java.Interop hands the
                // signature and arguments to a real JNI constructor call.
                var className = declaringType == null || declaringType == _members.ManagedPeerType ? _members.Name : JavaVM.ClassName(declaringType);
                JavaVM.Record(_members.Name, "<init>." + constructorSignature, JniCallKind.Constructor);
                return new JniObjectReference(JavaVM.NewObject(className));
            }

            /// <summary>
            /// Empty in this stub, so the signature, the new peer and the arguments are all
            /// ignored. Java.Interop's version carries on with the Java constructor call at this
            /// step.
            /// </summary>
            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

            /// <summary>
            /// Every instance Invoke*Method that returns a primitive or void comes through here.
            /// The receiver and arguments are ignored, the call is only recorded, and the result is
            /// the type's default (false, 0, '\0', 0.0). Java.Interop instead calls the Java method
            /// through JNI and returns its result.
            /// </summary>
            private T Call<T>(string encodedMember)
            {
                JavaVM.Record(_members.Name, encodedMember, JniCallKind.Method);
                return default;
            }

            /// <summary>
            /// Object-returning instance calls also ignore the receiver and arguments. The returned
            /// handle comes from JavaVM.NewReturnValue, keyed on the encoded member name alone, not
            /// from a JNI call.
            /// </summary>
            private JniObjectReference CallObject(string encodedMember)
            {
                JavaVM.Record(_members.Name, encodedMember, JniCallKind.Method);
                return new JniObjectReference(JavaVM.NewReturnValue(encodedMember));
            }

            public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<bool>(encodedMember);
            public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<bool>(encodedMember);
            public unsafe sbyte InvokeVirtualSByteMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<sbyte>(encodedMember);
            public unsafe char InvokeVirtualCharMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<char>(encodedMember);
            public unsafe short InvokeVirtualInt16Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<short>(encodedMember);
            public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<int>(encodedMember);
            public unsafe long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<long>(encodedMember);
            public unsafe float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<float>(encodedMember);
            public unsafe double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<double>(encodedMember);
            public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => CallObject(encodedMember);

            public unsafe void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<bool>(encodedMember);
            public unsafe bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<bool>(encodedMember);
            public unsafe sbyte InvokeNonvirtualSByteMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<sbyte>(encodedMember);
            public unsafe char InvokeNonvirtualCharMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<char>(encodedMember);
            public unsafe short InvokeNonvirtualInt16Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<short>(encodedMember);
            public unsafe int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<int>(encodedMember);
            public unsafe long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<long>(encodedMember);
            public unsafe float InvokeNonvirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<float>(encodedMember);
            public unsafe double InvokeNonvirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<double>(encodedMember);
            public unsafe JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => CallObject(encodedMember);

            public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<bool>(encodedMember);
            public unsafe bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<bool>(encodedMember);
            public unsafe sbyte InvokeAbstractSByteMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<sbyte>(encodedMember);
            public unsafe char InvokeAbstractCharMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<char>(encodedMember);
            public unsafe short InvokeAbstractInt16Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<short>(encodedMember);
            public unsafe int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<int>(encodedMember);
            public unsafe long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<long>(encodedMember);
            public unsafe float InvokeAbstractSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<float>(encodedMember);
            public unsafe double InvokeAbstractDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<double>(encodedMember);
            public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => CallObject(encodedMember);
        }

        public sealed class JniStaticMethods
        {
            private readonly JniPeerMembers _members;
            internal JniStaticMethods(JniPeerMembers members) { _members = members; }

            /// <summary>
            /// As with the instance calls, static calls are only recorded and return default(T)
            /// instead of running the Java method, and their arguments are ignored.
            /// </summary>
            private T Call<T>(string encodedMember)
            {
                JavaVM.Record(_members.Name, encodedMember, JniCallKind.StaticMethod);
                return default;
            }

            public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Call<bool>(encodedMember);
            public unsafe bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => Call<bool>(encodedMember);
            public unsafe sbyte InvokeSByteMethod(string encodedMember, JniArgumentValue* parameters) => Call<sbyte>(encodedMember);
            public unsafe char InvokeCharMethod(string encodedMember, JniArgumentValue* parameters) => Call<char>(encodedMember);
            public unsafe short InvokeInt16Method(string encodedMember, JniArgumentValue* parameters) => Call<short>(encodedMember);
            public unsafe int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => Call<int>(encodedMember);
            public unsafe long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters) => Call<long>(encodedMember);
            public unsafe float InvokeSingleMethod(string encodedMember, JniArgumentValue* parameters) => Call<float>(encodedMember);
            public unsafe double InvokeDoubleMethod(string encodedMember, JniArgumentValue* parameters) => Call<double>(encodedMember);

            public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            {
                JavaVM.Record(_members.Name, encodedMember, JniCallKind.StaticMethod);
                return new JniObjectReference(JavaVM.NewReturnValue(encodedMember));
            }
        }

        /// <summary>Field values live on the Java object the peer's handle refers to.</summary>
        public sealed class JniInstanceFields
        {
            private readonly JniPeerMembers _members;
            internal JniInstanceFields(JniPeerMembers members) { _members = members; }

            private object Get(string encodedMember, IJavaPeerable self)
            {
                JavaVM.Record(_members.Name, encodedMember, JniCallKind.Field);
                return JavaVM.GetField(JavaVM.Get(self.PeerReference.Handle), encodedMember);
            }

            private void Set(string encodedMember, IJavaPeerable self, object value)
            {
                JavaVM.Record(_members.Name, encodedMember, JniCallKind.Field);
                JavaVM.SetField(JavaVM.Get(self.PeerReference.Handle), encodedMember, value);
            }

            public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => Default<bool>(Get(encodedMember, self));
            public sbyte GetSByteValue(string encodedMember, IJavaPeerable self) => Default<sbyte>(Get(encodedMember, self));
            public char GetCharValue(string encodedMember, IJavaPeerable self) => Default<char>(Get(encodedMember, self));
            public short GetInt16Value(string encodedMember, IJavaPeerable self) => Default<short>(Get(encodedMember, self));
            public int GetInt32Value(string encodedMember, IJavaPeerable self) => Default<int>(Get(encodedMember, self));
            public long GetInt64Value(string encodedMember, IJavaPeerable self) => Default<long>(Get(encodedMember, self));
            public float GetSingleValue(string encodedMember, IJavaPeerable self) => Default<float>(Get(encodedMember, self));
            public double GetDoubleValue(string encodedMember, IJavaPeerable self) => Default<double>(Get(encodedMember, self));
            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => Reference(Get(encodedMember, self));

            public void SetValue(string encodedMember, IJavaPeerable self, bool value) => Set(encodedMember, self, value);
            public void SetValue(string encodedMember, IJavaPeerable self, sbyte value) => Set(encodedMember, self, value);
            public void SetValue(string encodedMember, IJavaPeerable self, char value) => Set(encodedMember, self, value);
            public void SetValue(string encodedMember, IJavaPeerable self, short value) => Set(encodedMember, self, value);
            public void SetValue(string encodedMember, IJavaPeerable self, int value) => Set(encodedMember, self, value);
            public void SetValue(string encodedMember, IJavaPeerable self, long value) => Set(encodedMember, self, value);
            public void SetValue(string encodedMember, IJavaPeerable self, float value) => Set(encodedMember, self, value);
            public void SetValue(string encodedMember, IJavaPeerable self, double value) => Set(encodedMember, self, value);
            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => Set(encodedMember, self, JavaVM.Get(value.Handle));
        }

        /// <summary>Static field values live on the class.</summary>
        public sealed class JniStaticFields
        {
            private readonly JniPeerMembers _members;
            internal JniStaticFields(JniPeerMembers members) { _members = members; }

            private object Get(string encodedMember)
            {
                JavaVM.Record(_members.Name, encodedMember, JniCallKind.StaticField);
                return JavaVM.GetField(JavaVM.ClassEntry(_members.Name), encodedMember);
            }

            private void Set(string encodedMember, object value)
            {
                JavaVM.Record(_members.Name, encodedMember, JniCallKind.StaticField);
                JavaVM.SetField(JavaVM.ClassEntry(_members.Name), encodedMember, value);
            }

            public bool GetBooleanValue(string encodedMember) => Default<bool>(Get(encodedMember));
            public sbyte GetSByteValue(string encodedMember) => Default<sbyte>(Get(encodedMember));
            public char GetCharValue(string encodedMember) => Default<char>(Get(encodedMember));
            public short GetInt16Value(string encodedMember) => Default<short>(Get(encodedMember));
            public int GetInt32Value(string encodedMember) => Default<int>(Get(encodedMember));
            public long GetInt64Value(string encodedMember) => Default<long>(Get(encodedMember));
            public float GetSingleValue(string encodedMember) => Default<float>(Get(encodedMember));
            public double GetDoubleValue(string encodedMember) => Default<double>(Get(encodedMember));
            public JniObjectReference GetObjectValue(string encodedMember) => Reference(Get(encodedMember));

            public void SetValue(string encodedMember, bool value) => Set(encodedMember, value);
            public void SetValue(string encodedMember, sbyte value) => Set(encodedMember, value);
            public void SetValue(string encodedMember, char value) => Set(encodedMember, value);
            public void SetValue(string encodedMember, short value) => Set(encodedMember, value);
            public void SetValue(string encodedMember, int value) => Set(encodedMember, value);
            public void SetValue(string encodedMember, long value) => Set(encodedMember, value);
            public void SetValue(string encodedMember, float value) => Set(encodedMember, value);
            public void SetValue(string encodedMember, double value) => Set(encodedMember, value);
            public void SetValue(string encodedMember, JniObjectReference value) => Set(encodedMember, JavaVM.Get(value.Handle));
        }
    }

    /// <summary>Java package → managed type lookups that binding assemblies register.</summary>
    public static class TypeManager
    {
        private static readonly Dictionary<string, Converter<string, Type>[]> _packages = new Dictionary<string, Converter<string, Type>[]>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (_packages)
                for (int i = 0; i < packages.Length; i++) _packages[packages[i]] = new[] { lookups[i] };
        }

        /// <summary>The managed type name that a sorted "java/Name:Managed.Name" table gives for the Java type, or null.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            // This scans every entry in order, so an unsorted table still works here. The
            // library's lookup relies on the table being sorted.
            var prefix = javaType + ":";
            foreach (var mapping in mappings)
                if (mapping.StartsWith(prefix, StringComparison.Ordinal)) return mapping.Substring(prefix.Length);
            return null;
        }

        /// <summary>The managed type a registered package maps the Java class to, or null.</summary>
        internal static Type GetJavaToManagedType(string className)
        {
            var slash = className.LastIndexOf('/');
            if (slash < 0) return null;
            Converter<string, Type>[] lookups;
            lock (_packages)
                if (!_packages.TryGetValue(className.Substring(0, slash), out lookups)) return null;
            foreach (var lookup in lookups)
            {
                var type = lookup(className);
                if (type != null) return type;
            }
            return null;
        }
    }

    /// <summary>Adds and removes a managed event handler on the Java listener (an Implementor) that carries it.</summary>
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            TImplementor impl = null;
            if (implementor == null || (impl = implementor.Target as TImplementor) == null)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null) return;
            remove(impl);
            if (empty(impl))
            {
                unsetListener(impl);
                implementor = null;
                impl.Dispose();
            }
        }
    }
}

// Stand-in for the peer side of Mono.Android's Java.Lang.Object and Java.Lang.Throwable: the
// member table, threshold class/type, SetHandle, and GetObject, which finds the managed peer of a
// Java reference or makes one through the peer type's (IntPtr, JniHandleOwnership) constructor.
using System;
using System.Reflection;
using Android.Hosting;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object : IJavaPeerable
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual System.Type ThresholdType => JniPeerMembers.ManagedPeerType;

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        private Object(IntPtr handle) { Handle = handle; }

        /// <summary>A throwable where a Java object is expected: a view of the same Java object.</summary>
        public static explicit operator Object(Throwable value) => value == null ? null : new Object(value.Handle);

        /// <summary>Takes the Java object the handle refers to as this peer's own.</summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            JavaVM.Bind(value, this, JavaVM.ClassName(GetType()));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            GetObject<T>(handle, transfer);

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            var entry = JavaVM.Get(handle);
            if (entry == null) return null;
            if (entry.Peer != null && entry.Peer.TryGetTarget(out var peer) && peer is T known) return known;
            if (entry.Value is string s) return new String(s) as T;
            var type = PeerType(typeof(T), entry.ClassName);
            var ctor = type?.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            if (ctor == null) return null;
            // A reference the caller keeps is not the new peer's: it gets its own.
            var own = transfer == JniHandleOwnership.DoNotTransfer ? JavaVM.NewRef(entry) : handle;
            try
            {
                return (T)ctor.Invoke(new object[] { own, JniHandleOwnership.TransferLocalRef });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>The concrete managed type that wraps a Java object of that class where a T is expected.</summary>
        private static System.Type PeerType(System.Type expected, string className)
        {
            var mapped = TypeManager.GetJavaToManagedType(className);
            if (mapped != null && expected.IsAssignableFrom(mapped)) expected = mapped;
            if (expected.IsInterface)
            {
                var invoker = expected.GetCustomAttribute<RegisterAttribute>(false)?.Connector;
                return string.IsNullOrEmpty(invoker) ? null : System.Type.GetType(invoker) ?? expected.Assembly.GetType(invoker);
            }
            return expected.IsAbstract ? expected.Assembly.GetType(expected.FullName + "Invoker") : expected;
        }
    }

    public partial class Throwable : IJavaPeerable
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual System.Type ThresholdType => JniPeerMembers.ManagedPeerType;

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            JavaVM.Bind(value, this, JavaVM.ClassName(GetType()));
        }
    }
}

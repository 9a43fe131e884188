/*
 * Exposes a Java logger class and its nested callback interface to managed code through JNI, so
 * managed callers can create the Java object, set or read its delegate logger, and send tagged,
 * formatted messages at five levels. DexPatcherLogger holds one shared JniPeerMembers table; every
 * constructor, property and method call resolves its Java member through that table by a
 * name-plus-signature string and passes arguments as JNI values. The nested
 * IDexPatcherLoggerInvoker covers the other direction: it wraps a Java object that implements the
 * interface and has no managed class, and it supplies the static handlers that let Java call into
 * managed implementations of that interface.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher
{
    /// <summary>
    /// DoNotGenerateAcw means no Java stub class is generated for this type, so the registered Java
    /// class is the one instantiated and called, and the sealed class cannot be subclassed from
    /// managed code.
    /// </summary>
    [Register ("com/tencent/tinker/commons/dexpatcher/DexPatcherLogger", DoNotGenerateAcw = true)]
    public sealed class DexPatcherLogger : Java.Lang.Object
    {
        /// <summary>
        /// Shared per-type lookup table keyed by the Java class name; every member call in this
        /// class goes through it, and each signature string passed to it must match the Java
        /// declaration exactly or the lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/DexPatcherLogger", typeof (DexPatcherLogger));

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the same members table and used by code
        /// that needs the class reference instead of an instance.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The runtime uses ThresholdClass and ThresholdType together to tell whether a call comes
        /// from this exact binding type; both are taken from the same members table so they stay
        /// consistent.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime when Java hands back an existing object: the handle is wrapped
        /// instead of creating a new Java instance, and transfer says whether this peer takes over
        /// the incoming reference.
        /// </summary>
        internal DexPatcherLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// The base call passes a zero handle with DoNotTransfer, so the body decides whether a
        /// Java object must still be created.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe DexPatcherLogger () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle here means the peer was already attached during base construction,
            // so creating a second Java object would orphan the first.
            if (Handle != IntPtr.Zero)
                return;

            // Construction is split in two: Start allocates the Java object for the "()V"
            // constructor, and Finish runs that constructor once the handle is attached.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The handle must be set before FinishCreateInstance so the Java object is already
            // tied to this managed peer while its constructor runs; TransferLocalRef lets the peer
            // take over and release the local reference.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Reads and writes the Java object's delegate logger through its getter and setter; a null
        /// value maps to a zero handle in both directions.
        /// </summary>
        public unsafe IDexPatcherLogger LoggerImpl {
            [Register ("getLoggerImpl", "()Lcom/tencent/tinker/commons/dexpatcher/DexPatcherLogger$IDexPatcherLogger;", "")]
            get {
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getLoggerImpl.()Lcom/tencent/tinker/commons/dexpatcher/DexPatcherLogger$IDexPatcherLogger;", this, null);
                // TransferLocalRef hands the returned local reference to the wrapper so it is
                // released; if the Java object's runtime class has no managed peer type, the
                // result is typically an IDexPatcherLoggerInvoker wrapping it.
                return Java.Lang.Object.GetObject<IDexPatcherLogger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setLoggerImpl", "(Lcom/tencent/tinker/commons/dexpatcher/DexPatcherLogger$IDexPatcherLogger;)V", "")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The value is cast to Java.Lang.Object to get its handle, so an
                    // implementation of the interface that does not derive from Java.Lang.Object
                    // throws InvalidCastException here before any Java call is made.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod ("setLoggerImpl.(Lcom/tencent/tinker/commons/dexpatcher/DexPatcherLogger$IDexPatcherLogger;)V", this, __args);
                } finally {
                    // Only the raw handle was passed to Java, so this keeps the managed peer
                    // reachable until the call has returned and its Java object cannot be
                    // collected mid-call.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Debug-level entry point; D, E, I, V and W differ only in the Java method name they
        /// invoke, so any change to marshaling must be repeated in all five.
        /// </summary>
        [Register ("d", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
        public void D(string tag, string fmt, params Java.Lang.Object[] vals)
        {
            unsafe {
                // Each argument becomes a JNI local reference: the two strings as Java strings and
                // vals as a Java Object[]; all three must be released in the finally block whether
                // or not the call throws.
                var native_tag = JNIEnv.NewString(tag);
                var native_fmt = JNIEnv.NewString(fmt);
                var native_vals = JNIEnv.NewArray(vals);
                try {
                    // Three stack slots in Java parameter order: tag, format string, values array.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                    *__args = new JniArgumentValue (native_tag);
                    __args [1] = new JniArgumentValue (native_fmt);
                    __args [2] = new JniArgumentValue (native_vals);
                    // Invokes the Java method by name and signature on this instance's Java
                    // object; the signature string must match the Register attribute above.
                    _members.InstanceMethods.InvokeAbstractVoidMethod ("d.(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_tag);
                    JNIEnv.DeleteLocalRef (native_fmt);
                    // Copying back writes the Java array's elements into the caller's vals after
                    // the call, so element changes made on the Java side become visible in the
                    // managed array; when vals is null no array was passed and nothing is copied
                    // or freed.
                    if ((vals != null)) {
                        JNIEnv.CopyArray (native_vals, vals);
                        JNIEnv.DeleteLocalRef (native_vals);
                    }
                    // The Java array holds references to the elements' Java objects only, so vals
                    // is kept reachable until the copy-back and cleanup are done.
                    GC.KeepAlive (vals);
                }
            }
        }

        /// <summary>
        /// Error-level entry point; marshals tag, fmt and vals exactly as D does and calls the Java
        /// "e" method.
        /// </summary>
        [Register ("e", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
        public void E(string tag, string fmt, params Java.Lang.Object[] vals)
        {
            unsafe {
                var native_tag = JNIEnv.NewString(tag);
                var native_fmt = JNIEnv.NewString(fmt);
                var native_vals = JNIEnv.NewArray(vals);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                    *__args = new JniArgumentValue (native_tag);
                    __args [1] = new JniArgumentValue (native_fmt);
                    __args [2] = new JniArgumentValue (native_vals);
                    _members.InstanceMethods.InvokeAbstractVoidMethod ("e.(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
                } finally {
                    // Both string references are released on every path, including when the Java
                    // call throws.
                    JNIEnv.DeleteLocalRef (native_tag);
                    JNIEnv.DeleteLocalRef (native_fmt);
                    if ((vals != null)) {
                        JNIEnv.CopyArray (native_vals, vals);
                        JNIEnv.DeleteLocalRef (native_vals);
                    }
                    GC.KeepAlive (vals);
                }
            }
        }

        /// <summary>
        /// Info-level entry point; same marshaling and cleanup as D, calling the Java "i" method.
        /// </summary>
        [Register ("i", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
        public void I(string tag, string fmt, params Java.Lang.Object[] vals)
        {
            unsafe {
                var native_tag = JNIEnv.NewString(tag);
                var native_fmt = JNIEnv.NewString(fmt);
                var native_vals = JNIEnv.NewArray(vals);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                    *__args = new JniArgumentValue (native_tag);
                    __args [1] = new JniArgumentValue (native_fmt);
                    __args [2] = new JniArgumentValue (native_vals);
                    _members.InstanceMethods.InvokeAbstractVoidMethod ("i.(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_tag);
                    JNIEnv.DeleteLocalRef (native_fmt);
                    if ((vals != null)) {
                        JNIEnv.CopyArray (native_vals, vals);
                        JNIEnv.DeleteLocalRef (native_vals);
                    }
                    GC.KeepAlive (vals);
                }
            }
        }

        /// <summary>
        /// Verbose-level entry point; same marshaling and cleanup as D, calling the Java "v"
        /// method.
        /// </summary>
        [Register ("v", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
        public void V(string tag, string fmt, params Java.Lang.Object[] vals)
        {
            unsafe {
                var native_tag = JNIEnv.NewString(tag);
                var native_fmt = JNIEnv.NewString(fmt);
                var native_vals = JNIEnv.NewArray(vals);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                    *__args = new JniArgumentValue (native_tag);
                    __args [1] = new JniArgumentValue (native_fmt);
                    __args [2] = new JniArgumentValue (native_vals);
                    _members.InstanceMethods.InvokeAbstractVoidMethod ("v.(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_tag);
                    JNIEnv.DeleteLocalRef (native_fmt);
                    if ((vals != null)) {
                        JNIEnv.CopyArray (native_vals, vals);
                        JNIEnv.DeleteLocalRef (native_vals);
                    }
                    GC.KeepAlive (vals);
                }
            }
        }

        /// <summary>
        /// Warning-level entry point; same marshaling and cleanup as D, calling the Java "w"
        /// method.
        /// </summary>
        [Register ("w", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
        public void W(string tag, string fmt, params Java.Lang.Object[] vals)
        {
            unsafe {
                var native_tag = JNIEnv.NewString(tag);
                var native_fmt = JNIEnv.NewString(fmt);
                var native_vals = JNIEnv.NewArray(vals);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                    *__args = new JniArgumentValue (native_tag);
                    __args [1] = new JniArgumentValue (native_fmt);
                    __args [2] = new JniArgumentValue (native_vals);
                    _members.InstanceMethods.InvokeAbstractVoidMethod ("w.(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_tag);
                    JNIEnv.DeleteLocalRef (native_fmt);
                    if ((vals != null)) {
                        JNIEnv.CopyArray (native_vals, vals);
                        JNIEnv.DeleteLocalRef (native_vals);
                    }
                    GC.KeepAlive (vals);
                }
            }
        }

        /// <summary>
        /// Java callback interface with five one-string methods; the third Register argument names
        /// the invoker type used to wrap Java-only implementations.
        /// </summary>
        [Register ("com/tencent/tinker/commons/dexpatcher/DexPatcherLogger$IDexPatcherLogger", "", "Com.Tencent.Tinker.Commons.Dexpatcher.DexPatcherLogger/IDexPatcherLoggerInvoker")]
        public interface IDexPatcherLogger : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// The connector string names the static handler getter in the invoker that supplies
            /// the native callback when a managed class implements this method; D, E, I, V and W
            /// follow the same pattern.
            /// </summary>
            [Register ("d", "(Ljava/lang/String;)V", "GetD_Ljava_lang_String_Handler:Com.Tencent.Tinker.Commons.Dexpatcher.DexPatcherLogger/IDexPatcherLoggerInvoker, TinkerCommonsBinding")]
            void D (string p0);

            [Register ("e", "(Ljava/lang/String;)V", "GetE_Ljava_lang_String_Handler:Com.Tencent.Tinker.Commons.Dexpatcher.DexPatcherLogger/IDexPatcherLoggerInvoker, TinkerCommonsBinding")]
            void E (string p0);

            [Register ("i", "(Ljava/lang/String;)V", "GetI_Ljava_lang_String_Handler:Com.Tencent.Tinker.Commons.Dexpatcher.DexPatcherLogger/IDexPatcherLoggerInvoker, TinkerCommonsBinding")]
            void I (string p0);

            [Register ("v", "(Ljava/lang/String;)V", "GetV_Ljava_lang_String_Handler:Com.Tencent.Tinker.Commons.Dexpatcher.DexPatcherLogger/IDexPatcherLoggerInvoker, TinkerCommonsBinding")]
            void V (string p0);

            [Register ("w", "(Ljava/lang/String;)V", "GetW_Ljava_lang_String_Handler:Com.Tencent.Tinker.Commons.Dexpatcher.DexPatcherLogger/IDexPatcherLoggerInvoker, TinkerCommonsBinding")]
            void W (string p0);
        }

        /// <summary>
        /// Wraps a Java object that implements the interface but has no managed peer, forwarding
        /// each managed call to the Java method of the same name.
        /// </summary>
        [Register ("com/tencent/tinker/commons/dexpatcher/DexPatcherLogger$IDexPatcherLogger", DoNotGenerateAcw = true)]
        internal class IDexPatcherLoggerInvoker : Java.Lang.Object, IDexPatcherLogger
        {
            /// <summary>
            /// Separate members table for the interface's Java name, used for the instance check in
            /// Validate.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/DexPatcherLogger$IDexPatcherLogger", typeof (IDexPatcherLoggerInvoker));

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                // Inside this class class_ref names the instance field declared below, so the
                // threshold is the wrapped object's own runtime class rather than the interface or
                // the outer class.
                get { return class_ref; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Per-instance global reference to the wrapped object's concrete class; method IDs are
            /// looked up on it, and it is freed in Dispose.
            /// </summary>
            new IntPtr class_ref;

            public static IDexPatcherLogger GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IDexPatcherLogger> (handle, transfer);
            }

            static IntPtr Validate (IntPtr handle)
            {
                // Runs as the argument to the base constructor, so a handle whose object does not
                // implement the Java interface is rejected before any wrapper state exists; the
                // message includes the actual Java class name.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.tencent.tinker.commons.dexpatcher.DexPatcherLogger.IDexPatcherLogger'.");
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // Zeroing after deletion lets Dispose run more than once without deleting the same
                // global reference twice.
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IDexPatcherLoggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // The class reference comes back as a local reference, which is only valid for the
                // current JNI frame, so a global one is made for the wrapper's lifetime and the
                // local one released at once.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached delegate for the native "d" callback; the static field keeps it reachable so
            /// it is not collected while registered with Java.
            /// </summary>
            static Delegate cb_d_Ljava_lang_String_;

            static Delegate GetD_Ljava_lang_String_Handler ()
            {
                // Created on first request only, so repeated registration returns the same wrapped
                // delegate.
                if (cb_d_Ljava_lang_String_ == null)
                    cb_d_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_D_Ljava_lang_String_));
                return cb_d_Ljava_lang_String_;
            }

            /// <summary>
            /// Entry point when Java calls "d" on an object backed by a managed implementation: the
            /// receiver and string are looked up with DoNotTransfer because Java still owns both
            /// references, then the call goes to the managed method.
            /// </summary>
            static void n_D_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = Java.Lang.Object.GetObject<IDexPatcherLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.D (p0);
            }

            /// <summary>
            /// Method ID for "d", resolved on first use and then reused for this instance.
            /// </summary>
            IntPtr id_d_Ljava_lang_String_;

            public unsafe void D (string p0)
            {
                // Lookup is against the object's concrete class, so the ID is cached per instance
                // rather than shared across wrappers of different classes.
                if (id_d_Ljava_lang_String_ == IntPtr.Zero)
                    id_d_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "d", "(Ljava/lang/String;)V");
                // The string is created as a local reference and released right after the call.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                JNIEnv.CallVoidMethod (Handle, id_d_Ljava_lang_String_, __args);
                JNIEnv.DeleteLocalRef (native_p0);
            }

            /// <summary>
            /// Cached delegate for the native "e" callback, built lazily like the "d" one.
            /// </summary>
            static Delegate cb_e_Ljava_lang_String_;

            static Delegate GetE_Ljava_lang_String_Handler ()
            {
                if (cb_e_Ljava_lang_String_ == null)
                    cb_e_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_E_Ljava_lang_String_));
                return cb_e_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed bridge for "e": borrowed receiver and string, then the managed E
            /// call.
            /// </summary>
            static void n_E_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = Java.Lang.Object.GetObject<IDexPatcherLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.E (p0);
            }

            IntPtr id_e_Ljava_lang_String_;

            /// <summary>
            /// Forwards E to the Java "e" method, resolving and caching its method ID on first use.
            /// </summary>
            public unsafe void E (string p0)
            {
                if (id_e_Ljava_lang_String_ == IntPtr.Zero)
                    id_e_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "e", "(Ljava/lang/String;)V");
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                JNIEnv.CallVoidMethod (Handle, id_e_Ljava_lang_String_, __args);
                JNIEnv.DeleteLocalRef (native_p0);
            }

            /// <summary>
            /// Cached delegate for the native "i" callback, built lazily like the "d" one.
            /// </summary>
            static Delegate cb_i_Ljava_lang_String_;

            static Delegate GetI_Ljava_lang_String_Handler ()
            {
                if (cb_i_Ljava_lang_String_ == null)
                    cb_i_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_I_Ljava_lang_String_));
                return cb_i_Ljava_lang_String_;
            }

            static void n_I_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = Java.Lang.Object.GetObject<IDexPatcherLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.I (p0);
            }

            IntPtr id_i_Ljava_lang_String_;

            public unsafe void I (string p0)
            {
                if (id_i_Ljava_lang_String_ == IntPtr.Zero)
                    id_i_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "i", "(Ljava/lang/String;)V");
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                JNIEnv.CallVoidMethod (Handle, id_i_Ljava_lang_String_, __args);
                JNIEnv.DeleteLocalRef (native_p0);
            }

            /// <summary>
            /// Cached delegate for the native "v" callback, built lazily like the "d" one.
            /// </summary>
            static Delegate cb_v_Ljava_lang_String_;

            static Delegate GetV_Ljava_lang_String_Handler ()
            {
                if (cb_v_Ljava_lang_String_ == null)
                    cb_v_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_V_Ljava_lang_String_));
                return cb_v_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed bridge for "v": borrowed receiver and string, then the managed V
            /// call.
            /// </summary>
            static void n_V_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = Java.Lang.Object.GetObject<IDexPatcherLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.V (p0);
            }

            IntPtr id_v_Ljava_lang_String_;

            /// <summary>
            /// Forwards V to the Java "v" method, resolving and caching its method ID on first use.
            /// </summary>
            public unsafe void V (string p0)
            {
                if (id_v_Ljava_lang_String_ == IntPtr.Zero)
                    id_v_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "v", "(Ljava/lang/String;)V");
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                JNIEnv.CallVoidMethod (Handle, id_v_Ljava_lang_String_, __args);
                JNIEnv.DeleteLocalRef (native_p0);
            }

            /// <summary>
            /// Cached delegate for the native "w" callback, built lazily like the "d" one.
            /// </summary>
            static Delegate cb_w_Ljava_lang_String_;

            static Delegate GetW_Ljava_lang_String_Handler ()
            {
                if (cb_w_Ljava_lang_String_ == null)
                    cb_w_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_W_Ljava_lang_String_));
                return cb_w_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed bridge for "w": borrowed receiver and string, then the managed W
            /// call.
            /// </summary>
            static void n_W_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = Java.Lang.Object.GetObject<IDexPatcherLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.W (p0);
            }

            IntPtr id_w_Ljava_lang_String_;

            /// <summary>
            /// Forwards W to the Java "w" method, resolving and caching its method ID on first use.
            /// </summary>
            public unsafe void W (string p0)
            {
                if (id_w_Ljava_lang_String_ == IntPtr.Zero)
                    id_w_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "w", "(Ljava/lang/String;)V");
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                JNIEnv.CallVoidMethod (Handle, id_w_Ljava_lang_String_, __args);
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
    }
}

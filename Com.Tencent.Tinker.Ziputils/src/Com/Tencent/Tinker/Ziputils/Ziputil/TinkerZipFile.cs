/*
 * Exposes a Java zip-archive class and its nested input-stream class to .NET through JNI, so
 * managed code can open an archive, list or look up entries, read an entry as a stream, and close
 * it. Calls go outward through the shared static _members: each wrapper resolves a Java method by
 * a "name.signature" key, packs arguments as JNI values, invokes it, converts the returned
 * reference into a managed object and releases any local references it made. The static n_*
 * callbacks and their lazily cached delegates run the other way: when Java calls a registered
 * method on an instance backed by a managed subclass, the callback recovers the managed object
 * from the native pointer and calls the virtual C# member. Constructors create the Java object
 * only when no handle is present yet, in the fixed order StartCreateInstance, SetHandle,
 * FinishCreateInstance. InterfaceConsts mirrors registered Java constant fields as C# compile-time
 * constants.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Tencent.Tinker.Ziputils.Ziputil {
    /// <summary>
    /// Register ties this managed type to the Java class by its JNI name; DoNotGenerateAcw means no
    /// Java wrapper class is produced for this type itself, because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.Register ("com/tencent/tinker/ziputils/ziputil/TinkerZipFile", DoNotGenerateAcw=true)]
    public class TinkerZipFile : global::Java.Lang.Object, global::Java.IO.ICloseable {
        /// <summary>
        /// Returns the JNI class handle held by the shared _members, so every instance of this type
        /// reports the same class reference; "new" hides the base class member of the same name.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object machinery this type's member table, so virtual dispatch
        /// and field or method lookups resolve against this Java class rather than
        /// java.lang.Object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The invoke helpers compare an instance's runtime type with this threshold; for a managed
        /// subclass they call the Java method non-virtually, so an override that calls base does
        /// not loop back into itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass; it is the type recorded in _members, so it must
        /// stay in step with the typeof argument given to XAPeerMembers.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime when it wraps an existing Java reference; transfer decides whether
        /// this wrapper takes over, copies or merely borrows that reference.
        /// </summary>
        protected TinkerZipFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cache for the JNI callback delegate behind getComment; it stays null until
        /// GetGetCommentHandler first runs.
        /// </summary>
        static Delegate cb_getComment;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of Comment; the runtime calls it when it registers
        /// native methods for a Java subclass, and after the first call it returns the cached
        /// delegate instead of building a new one.
        /// </summary>
        static Delegate GetGetCommentHandler ()
        {
            if (cb_getComment == null)
                cb_getComment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetComment);
            return cb_getComment;
        }

        /// <summary>
        /// Entry point when Java calls getComment on an object backed by a managed subclass: the
        /// this-pointer is only borrowed (DoNotTransfer), and the managed string is returned to
        /// Java as a new local string reference.
        /// </summary>
        static IntPtr n_GetComment (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Comment);
        }
#pragma warning restore 0169

#pragma warning disable 0169, 0414
        /// <summary>
        /// Callback delegate cache for getName, filled lazily by GetGetNameHandler further down.
        /// </summary>
        static Delegate cb_getName;
#pragma warning restore 0169, 0414

        /// <summary>
        /// Mirrors the Java static field registered as OPEN_DELETE; as a C# const the value is
        /// compiled into callers and read without any JNI call.
        /// </summary>
        [global::Android.Runtime.Register ("OPEN_DELETE")]
        public const int OpenDelete = (int) 4;

        /// <summary>
        /// Mirrors the Java static field registered as OPEN_READ, likewise compiled in as a
        /// constant.
        /// </summary>
        [global::Android.Runtime.Register ("OPEN_READ")]
        public const int OpenRead = (int) 1;
        /// <summary>
        /// Reads the archive comment by calling Java getComment; a managed subclass may override
        /// it, and Java callers then reach the override through n_GetComment.
        /// </summary>
        public virtual unsafe string Comment {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='TinkerZipFile']/method[@name='getComment' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getComment", "()Ljava/lang/String;", "GetGetCommentHandler")]
            get {
                // The key is the Java method name, a dot, then the JNI signature; _members uses it
                // to resolve the method, so it must match the Java declaration exactly or the
                // lookup fails at run time.
                const string __id = "getComment.()Ljava/lang/String;";
                try {
                    JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // TransferLocalRef lets GetString copy the Java string into a managed one and
                    // then delete the local reference, so nothing is left to release here.
                    return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Same lazy pattern as GetGetCommentHandler, bound to n_GetName and named in the Register
        /// attribute of Name.
        /// </summary>
        static Delegate GetGetNameHandler ()
        {
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
            return cb_getName;
        }

        /// <summary>
        /// Java-to-managed path for getName: borrows the this-pointer, reads the possibly
        /// overridden Name and returns it as a new local Java string.
        /// </summary>
        static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Name);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java getName and copies the result into a managed string in the same way as
        /// Comment.
        /// </summary>
        public virtual unsafe string Name {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='TinkerZipFile']/method[@name='getName' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get {
                const string __id = "getName.()Ljava/lang/String;";
                try {
                    JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the delegate for n_Close; the "V" in its delegate type marks a void
        /// JNI method.
        /// </summary>
        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
            return cb_close;
        }

        /// <summary>
        /// Lets Java close an object backed by a managed subclass by routing to the virtual Close,
        /// so an override runs.
        /// </summary>
        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Close ();
        }
#pragma warning restore 0169

#pragma warning disable 0169, 0414
        /// <summary>
        /// Callback delegate cache for close, filled lazily by GetCloseHandler.
        /// </summary>
        static Delegate cb_close;
#pragma warning restore 0169, 0414

        /// <summary>
        /// Implements Java.IO.ICloseable by calling Java close; nothing is returned, so no
        /// reference has to be converted or released.
        /// </summary>
        [global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close ()
        {
            const string __id = "close.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Lazily creates and caches the delegate for n_Entries, the handler named in the Register
        /// attribute of Entries.
        /// </summary>
        static Delegate GetEntriesHandler ()
        {
            if (cb_entries == null)
                cb_entries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Entries);
            return cb_entries;
        }

        /// <summary>
        /// ToLocalJniHandle turns the managed enumeration returned by Entries into a new local
        /// reference that Java receives as the method result.
        /// </summary>
        static IntPtr n_Entries (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Entries ());
        }
#pragma warning restore 0169

#pragma warning disable 0169, 0414
        /// <summary>
        /// Callback delegate cache for entries, filled lazily by GetEntriesHandler.
        /// </summary>
        static Delegate cb_entries;
#pragma warning restore 0169, 0414

        /// <summary>
        /// Returns the archive's entries as a Java enumeration; GetObject with TransferLocalRef
        /// takes over the returned local reference while wrapping it as IEnumeration.
        /// </summary>
        [global::Android.Runtime.Register ("entries", "()Ljava/util/Enumeration;", "GetEntriesHandler")]
        public virtual unsafe global::Java.Util.IEnumeration Entries ()
        {
            const string __id = "entries.()Ljava/util/Enumeration;";
            try {
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Util.IEnumeration> (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='TinkerZipFile']/method[@name='equals' and count(parameter)=2 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='java.lang.CharSequence']]"
        [global::Android.Runtime.Register ("equals", "(Ljava/lang/CharSequence;Ljava/lang/CharSequence;)Z", "")]
        public static unsafe bool Equals (global::Java.Lang.ICharSequence? a, global::Java.Lang.ICharSequence? b)
        {
            // Both arguments become local JNI references here; they are deleted in finally, so
            // nothing leaks even when the Java call throws.
            IntPtr native_a = CharSequence.ToLocalJniHandle (a);
            IntPtr native_b = CharSequence.ToLocalJniHandle (b);
            try {
                // The two slots must follow the Java parameter order (first a, then b) because the
                // arguments are matched by position, not by name.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_a);
                __args [1] = new JniArgumentValue (native_b);
                // A static Java call: only the class from _members and the argument array are
                // used, with no instance.
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("equals.(Ljava/lang/CharSequence;Ljava/lang/CharSequence;)Z", __args);
                return __rm;
            } finally {
                // The local references are deleted first; KeepAlive then keeps both managed
                // arguments reachable until this point, since only raw handles were passed to
                // Java.
                JNIEnv.DeleteLocalRef (native_a);
                JNIEnv.DeleteLocalRef (native_b);
                global::System.GC.KeepAlive (a);
                global::System.GC.KeepAlive (b);
            }
        }

        /// <summary>
        /// Convenience overload for .NET strings: each non-null string is wrapped in a temporary
        /// Java.Lang.String, while null stays null, so Equals("a", null) passes a null reference as
        /// the second Java argument.
        /// </summary>
        public static bool Equals (string? a, string? b)
        {
            var ls_a = a == null ? null : new Java.Lang.String (a);
            var ls_b = b == null ? null : new Java.Lang.String (b);
            var __ret = Equals (ls_a, ls_b);
            // The temporary wrappers belong to this method alone, so they are disposed as soon as
            // the Java result has been read.
            ls_a?.Dispose ();
            ls_b?.Dispose ();
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// Lazily creates and caches the delegate for n_GetEntry_Ljava_lang_String_; the "PPL_L"
        /// delegate type takes one object argument and returns an object.
        /// </summary>
        static Delegate GetGetEntry_Ljava_lang_String_Handler ()
        {
            if (cb_getEntry_Ljava_lang_String_ == null)
                cb_getEntry_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetEntry_Ljava_lang_String_);
            return cb_getEntry_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for getEntry: the entry name argument is borrowed (DoNotTransfer)
        /// while being copied to a managed string, then the found entry goes back to Java as a new
        /// local reference.
        /// </summary>
        static IntPtr n_GetEntry_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entryName)
        {
            global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? entryName = JNIEnv.GetString (native_entryName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetEntry (entryName));
        }
#pragma warning restore 0169

#pragma warning disable 0169, 0414
        /// <summary>
        /// Callback delegate cache for getEntry(String), filled lazily by its Get…Handler method.
        /// </summary>
        static Delegate cb_getEntry_Ljava_lang_String_;
#pragma warning restore 0169, 0414

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='TinkerZipFile']/method[@name='getEntry' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("getEntry", "(Ljava/lang/String;)Lcom/tencent/tinker/ziputils/ziputil/TinkerZipEntry;", "GetGetEntry_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipEntry? GetEntry (string? entryName)
        {
            // Looks up one entry by name in Java; GetObject wraps the returned reference, so a
            // null Java result yields null here.
            const string __id = "getEntry.(Ljava/lang/String;)Lcom/tencent/tinker/ziputils/ziputil/TinkerZipEntry;";
            // The name becomes a local Java string that the finally block deletes once the call
            // has returned or thrown.
            IntPtr native_entryName = JNIEnv.NewString (entryName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_entryName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipEntry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_entryName);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Lazily creates and caches the delegate for n_GetInputStream_…, named in the Register
        /// attribute of GetInputStream.
        /// </summary>
        static Delegate GetGetInputStream_Lcom_tencent_tinker_ziputils_ziputil_TinkerZipEntry_Handler ()
        {
            if (cb_getInputStream_Lcom_tencent_tinker_ziputils_ziputil_TinkerZipEntry_ == null)
                cb_getInputStream_Lcom_tencent_tinker_ziputils_ziputil_TinkerZipEntry_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetInputStream_Lcom_tencent_tinker_ziputils_ziputil_TinkerZipEntry_);
            return cb_getInputStream_Lcom_tencent_tinker_ziputils_ziputil_TinkerZipEntry_;
        }

        /// <summary>
        /// The Java entry argument is borrowed and wrapped as a managed entry; the managed Stream
        /// result is adapted by InputStreamAdapter back into a Java InputStream reference.
        /// </summary>
        static IntPtr n_GetInputStream_Lcom_tencent_tinker_ziputils_ziputil_TinkerZipEntry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entry)
        {
            global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipEntry? entry = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipEntry> (native_entry, JniHandleOwnership.DoNotTransfer);
            return InputStreamAdapter.ToLocalJniHandle (__this.GetInputStream (entry));
        }
#pragma warning restore 0169

#pragma warning disable 0169, 0414
        /// <summary>
        /// Callback delegate cache for getInputStream, filled lazily by its handler method.
        /// </summary>
        static Delegate cb_getInputStream_Lcom_tencent_tinker_ziputils_ziputil_TinkerZipEntry_;
#pragma warning restore 0169, 0414

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='TinkerZipFile']/method[@name='getInputStream' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.ziputils.ziputil.TinkerZipEntry']]"
        [global::Android.Runtime.Register ("getInputStream", "(Lcom/tencent/tinker/ziputils/ziputil/TinkerZipEntry;)Ljava/io/InputStream;", "GetGetInputStream_Lcom_tencent_tinker_ziputils_ziputil_TinkerZipEntry_Handler")]
        public virtual unsafe global::System.IO.Stream? GetInputStream (global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipEntry? entry)
        {
            // Opens the data of one entry as a stream by calling Java getInputStream with the
            // entry's existing Java handle.
            const string __id = "getInputStream.(Lcom/tencent/tinker/ziputils/ziputil/TinkerZipEntry;)Ljava/io/InputStream;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null entry is sent as a null Java reference; otherwise the wrapper's own
                // handle is passed directly, so no local reference is made and none is deleted
                // afterward.
                __args [0] = new JniArgumentValue (entry == null ? IntPtr.Zero : ((global::Java.Lang.Object) entry).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps the returned Java InputStream as a .NET Stream and takes over the local
                // reference in the process.
                return global::Android.Runtime.InputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the entry wrapper alive until the Java call is done, since Java was given
                // only its raw handle.
                global::System.GC.KeepAlive (entry);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='TinkerZipFile']/method[@name='isEmpty' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
        [global::Android.Runtime.Register ("isEmpty", "(Ljava/lang/CharSequence;)Z", "")]
        public static unsafe bool IsEmpty (global::Java.Lang.ICharSequence? str)
        {
            // Same handle lifecycle as Equals: make a local reference, call the static Java
            // method, delete the reference and keep the managed argument alive in finally.
            IntPtr native_str = CharSequence.ToLocalJniHandle (str);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_str);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("isEmpty.(Ljava/lang/CharSequence;)Z", __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_str);
                global::System.GC.KeepAlive (str);
            }
        }

        /// <summary>
        /// String overload: wraps a non-null string in a temporary Java.Lang.String, passes null
        /// through unchanged, and disposes the wrapper after the call.
        /// </summary>
        public static bool IsEmpty (string? str)
        {
            var ls_str = str == null ? null : new Java.Lang.String (str);
            var __ret = IsEmpty (ls_str);
            ls_str?.Dispose ();
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// Lazily creates and caches the delegate for n_Size; the "I" in its delegate type marks an
        /// int result.
        /// </summary>
        static Delegate GetSizeHandler ()
        {
            if (cb_size == null)
                cb_size = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Size);
            return cb_size;
        }

        /// <summary>
        /// Java-to-managed path for size: returns the possibly overridden managed Size directly,
        /// since a Java int needs no conversion.
        /// </summary>
        static int n_Size (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Size ();
        }
#pragma warning restore 0169

#pragma warning disable 0169, 0414
        /// <summary>
        /// Callback delegate cache for size, filled lazily by GetSizeHandler.
        /// </summary>
        static Delegate cb_size;
#pragma warning restore 0169, 0414

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='TinkerZipFile']/method[@name='size' and count(parameter)=0]"
        [global::Android.Runtime.Register ("size", "()I", "GetSizeHandler")]
        public virtual unsafe int Size ()
        {
            // Calls Java size; the int result is a plain value, so no reference needs releasing.
            const string __id = "size.()I";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            } finally {
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='TinkerZipFile']/constructor[@name='TinkerZipFile' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='int' and @generic-arguments='']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/io/File;I)V", "")]
        public unsafe TinkerZipFile (global::Java.IO.File? file, int mode)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already present means the Java object exists, as when the runtime is
            // activating a managed peer for a Java-created object; returning here avoids building
            // a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Argument order follows the JNI signature (File, then int mode); a null file is
                // sent as a null Java reference.
                __args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
                __args [1] = new JniArgumentValue (mode);
                // StartCreateInstance creates or allocates the Java object for this runtime type,
                // SetHandle binds this managed peer to it, and FinishCreateInstance runs the
                // constructor where it has not already run; binding first lets Java callbacks made
                // during construction find this object.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/File;I)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/io/File;I)V", this, __args);
            } finally {
                // Keeps the File wrapper alive until the Java constructor has used its raw handle.
                global::System.GC.KeepAlive (file);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='TinkerZipFile']/constructor[@name='TinkerZipFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe TinkerZipFile (string? name)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as the other constructors: skip creation when a Java peer is already
            // attached.
            if (Handle != IntPtr.Zero)
                return;

            // The path string is the only local reference this constructor creates, and the
            // finally block deletes it after construction whether or not it succeeds.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='TinkerZipFile']/constructor[@name='TinkerZipFile' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/io/File;)V", "")]
        public unsafe TinkerZipFile (global::Java.IO.File? file)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same guard: a handle already present means the Java object was created elsewhere.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Passes the File wrapper's existing handle, or a null reference for a null file,
                // so no local reference needs deleting afterward.
                __args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/File;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/io/File;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (file);
            }
        }

        /// <summary>
        /// The single member table for this type; the JNI class name must match the Java class
        /// exactly, and every outward call and handle lookup in this class goes through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/ziputils/ziputil/TinkerZipFile", typeof (TinkerZipFile));

        /// <summary>
        /// Nested Java class, registered with "$" in its JNI name; it derives from
        /// Java.IO.InputStream and so is a stream type.
        /// </summary>
        [global::Android.Runtime.Register ("com/tencent/tinker/ziputils/ziputil/TinkerZipFile$RAFStream", DoNotGenerateAcw=true)]
        public class RAFStream : global::Java.IO.InputStream {
            /// <summary>
            /// Class handle taken from RAFStream's own _members, which differs from the outer
            /// class's member table.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Points the base machinery at RAFStream's member table, so its calls resolve against
            /// the nested Java class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Threshold class for RAFStream; calls from managed subclasses of RAFStream are made
            /// non-virtually, as in the outer class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Managed threshold type for RAFStream, matching the typeof given to its _members.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

#pragma warning disable 0169
            /// <summary>
            /// Lazily creates and caches the delegate for n_Read, named in the Register attribute
            /// of Read.
            /// </summary>
            static Delegate GetReadHandler ()
            {
                if (cb_read == null)
                    cb_read = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Read);
                return cb_read;
            }

            /// <summary>
            /// Java-to-managed path for read: recovers the managed stream from the borrowed
            /// this-pointer and returns the possibly overridden Read result as a plain int.
            /// </summary>
            static int n_Read (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile.RAFStream __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.TinkerZipFile.RAFStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Read ();
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='TinkerZipFile.RAFStream']/method[@name='read' and count(parameter)=0]"
            [global::Android.Runtime.Register ("read", "()I", "GetReadHandler")]
            public override unsafe int Read ()
            {
                const string __id = "read.()I";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                    return __rm;
                } finally {
                }
            }

#pragma warning disable 0169
            /// <summary>
            /// Callback delegate cache for read, filled lazily by GetReadHandler.
            /// </summary>
            static Delegate cb_read;
#pragma warning restore 0169

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='TinkerZipFile.RAFStream']/constructor[@name='RAFStream' and count(parameter)=3 and parameter[1][@type='java.io.RandomAccessFile'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
            [global::Android.Runtime.Register (".ctor", "(Ljava/io/RandomAccessFile;JJ)V", "")]
            public unsafe RAFStream (global::Java.IO.RandomAccessFile? raf, long initialOffset, long endOffset)
                : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Skips Java construction when a handle is already attached.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                    __args [0] = new JniArgumentValue ((raf == null) ? IntPtr.Zero : ((global::Java.Lang.Object) raf).Handle);
                    __args [1] = new JniArgumentValue (initialOffset);
                    __args [2] = new JniArgumentValue (endOffset);
                    var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/RandomAccessFile;JJ)V", GetType (), __args);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance ("(Ljava/io/RandomAccessFile;JJ)V", this, __args);
                } finally {
                    // Keeps the RandomAccessFile wrapper alive until the Java constructor has used
                    // its raw handle.
                    global::System.GC.KeepAlive (raf);
                }
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='TinkerZipFile.RAFStream']/constructor[@name='RAFStream' and count(parameter)=2 and parameter[1][@type='java.io.RandomAccessFile'] and parameter[2][@type='long']]"
            [global::Android.Runtime.Register (".ctor", "(Ljava/io/RandomAccessFile;J)V", "")]
            public unsafe RAFStream (global::Java.IO.RandomAccessFile? raf, long initialOffset)
                : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue ((raf == null) ? IntPtr.Zero : ((global::Java.Lang.Object) raf).Handle);
                    __args [1] = new JniArgumentValue (initialOffset);
                    var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/RandomAccessFile;J)V", GetType (), __args);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance ("(Ljava/io/RandomAccessFile;J)V", this, __args);
                } finally {
                    // Keeps the file wrapper reachable until the constructor call has returned.
                    global::System.GC.KeepAlive (raf);
                }
            }

            /// <summary>
            /// Used by the runtime to wrap an existing Java RAFStream reference with the given
            /// ownership transfer.
            /// </summary>
            protected RAFStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Member table for the nested class; its JNI name uses "$" to reach the inner Java
            /// class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/ziputils/ziputil/TinkerZipFile$RAFStream", typeof (RAFStream));
        }

        /// <summary>
        /// Holds the Java constant fields registered under these names as C# const values, so
        /// reading any of them costs no JNI call and the value is fixed when the caller is
        /// compiled.
        /// </summary>
        public static class InterfaceConsts {
            [global::Android.Runtime.Register ("CENATT")]
            public const int Cenatt = (int) 36;

            [global::Android.Runtime.Register ("CENATX")]
            public const int Cenatx = (int) 38;

            [global::Android.Runtime.Register ("CENCOM")]
            public const int Cencom = (int) 32;

            [global::Android.Runtime.Register ("CENCRC")]
            public const int Cencrc = (int) 16;

            [global::Android.Runtime.Register ("CENDSK")]
            public const int Cendsk = (int) 34;

            [global::Android.Runtime.Register ("CENEXT")]
            public const int Cenext = (int) 30;

            [global::Android.Runtime.Register ("CENFLG")]
            public const int Cenflg = (int) 8;

            [global::Android.Runtime.Register ("CENHDR")]
            public const int Cenhdr = (int) 46;

            [global::Android.Runtime.Register ("CENHOW")]
            public const int Cenhow = (int) 10;

            [global::Android.Runtime.Register ("CENLEN")]
            public const int Cenlen = (int) 24;

            [global::Android.Runtime.Register ("CENNAM")]
            public const int Cennam = (int) 28;

            [global::Android.Runtime.Register ("CENOFF")]
            public const int Cenoff = (int) 42;

            /// <summary>
            /// This is one of four constants here (with Endsig, Extsig and Locsig) declared long
            /// rather than int; the rest are int.
            /// </summary>
            [global::Android.Runtime.Register ("CENSIG")]
            public const long Censig = (long) 33639248;

            [global::Android.Runtime.Register ("CENSIZ")]
            public const int Censiz = (int) 20;

            [global::Android.Runtime.Register ("CENTIM")]
            public const int Centim = (int) 12;

            [global::Android.Runtime.Register ("CENVEM")]
            public const int Cenvem = (int) 4;

            [global::Android.Runtime.Register ("CENVER")]
            public const int Cenver = (int) 6;

            [global::Android.Runtime.Register ("ENDCOM")]
            public const int Endcom = (int) 20;

            [global::Android.Runtime.Register ("ENDHDR")]
            public const int Endhdr = (int) 22;

            [global::Android.Runtime.Register ("ENDOFF")]
            public const int Endoff = (int) 16;

            [global::Android.Runtime.Register ("ENDSIG")]
            public const long Endsig = (long) 101010256;

            [global::Android.Runtime.Register ("ENDSIZ")]
            public const int Endsiz = (int) 12;

            [global::Android.Runtime.Register ("ENDSUB")]
            public const int Endsub = (int) 8;

            [global::Android.Runtime.Register ("ENDTOT")]
            public const int Endtot = (int) 10;

            [global::Android.Runtime.Register ("EXTCRC")]
            public const int Extcrc = (int) 4;

            [global::Android.Runtime.Register ("EXTHDR")]
            public const int Exthdr = (int) 16;

            [global::Android.Runtime.Register ("EXTLEN")]
            public const int Extlen = (int) 12;

            [global::Android.Runtime.Register ("EXTSIG")]
            public const long Extsig = (long) 134695760;

            [global::Android.Runtime.Register ("EXTSIZ")]
            public const int Extsiz = (int) 8;

            [global::Android.Runtime.Register ("LOCCRC")]
            public const int Loccrc = (int) 14;

            [global::Android.Runtime.Register ("LOCEXT")]
            public const int Locext = (int) 28;

            [global::Android.Runtime.Register ("LOCFLG")]
            public const int Locflg = (int) 6;

            [global::Android.Runtime.Register ("LOCHDR")]
            public const int Lochdr = (int) 30;

            [global::Android.Runtime.Register ("LOCHOW")]
            public const int Lochow = (int) 8;

            [global::Android.Runtime.Register ("LOCLEN")]
            public const int Loclen = (int) 22;

            [global::Android.Runtime.Register ("LOCNAM")]
            public const int Locnam = (int) 26;

            [global::Android.Runtime.Register ("LOCSIG")]
            public const long Locsig = (long) 67324752;

            [global::Android.Runtime.Register ("LOCSIZ")]
            public const int Locsiz = (int) 18;

            [global::Android.Runtime.Register ("LOCTIM")]
            public const int Loctim = (int) 10;

            [global::Android.Runtime.Register ("LOCVER")]
            public const int Locver = (int) 4;
        }
    }
}

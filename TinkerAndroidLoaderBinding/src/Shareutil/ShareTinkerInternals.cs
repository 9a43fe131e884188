/*
 * Exposes the static methods of one Java class to managed code through JNI. Each member packs its
 * arguments into a stack-allocated JNI argument array and calls the Java method named by a fixed
 * "name.signature" id through the shared static _members table, which resolves the Java class and
 * looks methods up by those ids. It then converts the result back to a .NET value. Object
 * arguments travel as their JNI handles and are kept alive until the call returns. String
 * arguments are copied into temporary Java strings that are deleted in finally blocks. No call
 * order is required among the static members; the constructors are only needed to create or wrap a
 * Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Loader.Shareutil
{
    /// <summary>
    /// The Register name must match the Java class exactly, or lookups fail at runtime.
    /// DoNotGenerateAcw tells the Android build to use the existing Java class rather than emit a
    /// Java callable wrapper for this type.
    /// </summary>
    [global::Android.Runtime.Register("com/tencent/tinker/loader/shareutil/ShareTinkerInternals", DoNotGenerateAcw = true)]
    public class ShareTinkerInternals : global::Java.Lang.Object
    {
        /// <summary>
        /// Raw JNI handle of the Java class, read from the shared _members table on every access.
        /// It is the same handle ThresholdClass returns.
        /// </summary>
        internal static nint class_ref
        {
            // Reading JniPeerType resolves the Java class by the name given to _members. An error
            // there surfaces on first access, not at type load.
            get => _members.JniPeerType.PeerReference.Handle;
        }

        /// <summary>
        /// Hands the base Java.Lang.Object this type's own member table. Instance lookups for this
        /// wrapper then resolve against this Java class rather than against java.lang.Object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            // Returns the single static table shared by every instance and every static member of
            // this class.
            get => _members;
        }

        /// <summary>
        /// Reports this binding's Java class to the base Java.Lang.Object. The base class and this
        /// wrapper then agree on which Java class stands behind the managed type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass
        {
            // Same handle as class_ref. It is resolved lazily through _members.JniPeerType.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass: the .NET type registered with _members, which is
        /// ShareTinkerInternals itself and not a subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // ManagedPeerType is the typeof(ShareTinkerInternals) passed when _members was built.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating one. The transfer value says how the
        /// incoming reference is owned; with TransferLocalRef, for example, this wrapper takes over
        /// and releases the caller's local reference.
        /// </summary>
        protected ShareTinkerInternals(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Shared by every member here; method ids are resolved through it by their
        /// "name.signature" strings. As a static readonly field, it is initialized before any
        /// member of the class first runs.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/loader/shareutil/ShareTinkerInternals", typeof(ShareTinkerInternals));
        /// <summary>
        /// Creates a new Java instance through its no-argument constructor. The base call passes
        /// IntPtr.Zero with DoNotTransfer, so no Java object exists yet when the body starts.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe ShareTinkerInternals() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already attached when the body runs, a Java object already backs this
            // instance. Returning here avoids creating a second one.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() rather than the declared type lets a managed subclass be created
            // against its own Java class. The "()V" signature selects the Java constructor that
            // takes no arguments.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The local reference returned by the start step is handed to SetHandle. SetHandle
            // takes ownership of it, so nothing else here must delete it.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction for the handle attached above. Attaching the handle first
            // means the Java side can already reach this managed instance when construction
            // finishes.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Each read makes a fresh JNI call with no arguments; nothing is cached on the managed
        /// side. A Java null comes back as a .NET null.
        /// </summary>
        public unsafe static global::System.String? CurrentInstructionSet {
            [global::Android.Runtime.RegisterAttribute("getCurrentInstructionSet", "()Ljava/lang/String;", "")]
            get {
                // The id joins the Java method name and its JNI signature with a dot. Both halves
                // must match the Java declaration exactly, or the lookup fails when the getter
                // runs.
                const string __id = "getCurrentInstructionSet.()Ljava/lang/String;";
                try {
                    // A null argument pointer is enough because the JNI signature "()" declares no
                    // parameters.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    // GetString copies the Java string into a .NET string and, given
                    // TransferLocalRef, releases the returned local reference. A zero handle
                    // yields null.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Returns the Java boolean as-is on every read, with no managed caching. Two reads may
        /// differ only if the Java method's result changes.
        /// </summary>
        public unsafe static bool IsAfterAndroidO {
            [global::Android.Runtime.RegisterAttribute("isAfterAndroidO", "()Z", "")]
            get {
                const string __id = "isAfterAndroidO.()Z";
                try {
                    // InvokeBooleanMethod matches the "Z" return type in the id. Using another
                    // Invoke variant would read the result with the wrong type.
                    var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Another no-argument Java boolean getter, read through the same path as IsAfterAndroidO.
        /// Each access crosses into Java again.
        /// </summary>
        public unsafe static bool IsArkHotRuning {
            [global::Android.Runtime.RegisterAttribute("isArkHotRuning", "()Z", "")]
            get {
                const string __id = "isArkHotRuning.()Z";
                try {
                    var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Same pattern as the other boolean getters. The id "isVmArt.()Z" is the lookup key, so a
        /// renamed Java method would fail here at first access.
        /// </summary>
        public unsafe static bool IsVmArt {
            [global::Android.Runtime.RegisterAttribute("isVmArt", "()Z", "")]
            get {
                const string __id = "isVmArt.()Z";
                try {
                    var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// No-argument boolean getter. The managed value is whatever the Java method returns on
        /// this call.
        /// </summary>
        public unsafe static bool IsVmJit {
            [global::Android.Runtime.RegisterAttribute("isVmJit", "()Z", "")]
            get {
                const string __id = "isVmJit.()Z";
                try {
                    var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
                    return __rm;
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='changeTestDexToClassN' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.loader.shareutil.ShareDexDiffPatchInfo'] and parameter[2][@type='int']]"
        [global::Android.Runtime.RegisterAttribute("changeTestDexToClassN", "(Lcom/tencent/tinker/loader/shareutil/ShareDexDiffPatchInfo;I)Lcom/tencent/tinker/loader/shareutil/ShareDexDiffPatchInfo;", "")]

        public unsafe static global::Com.Tencent.Tinker.Loader.Shareutil.ShareDexDiffPatchInfo? ChangeTestDexToClassN (global::Com.Tencent.Tinker.Loader.Shareutil.ShareDexDiffPatchInfo? rawDexInfo, int index)
        {
            // The signature declares an object and an int in that order. The argument array below
            // must be filled in the same order, since JNI passes arguments by position.
            const string __id = "changeTestDexToClassN.(Lcom/tencent/tinker/loader/shareutil/ShareDexDiffPatchInfo;I)Lcom/tencent/tinker/loader/shareutil/ShareDexDiffPatchInfo;";
            try {
                // stackalloc keeps the two-slot argument array on the stack for the duration of
                // this call only, which is why the member is unsafe. It must not outlive the
                // method.
                var __args = stackalloc JniArgumentValue [2];
                // A null managed argument is sent as handle zero, which Java sees as null. Whether
                // the Java method accepts null is not checked here.
                __args [0] = new JniArgumentValue ((rawDexInfo is null) ? IntPtr.Zero : ((global::Java.Lang.Object) rawDexInfo).Handle);
                // The int travels by value as a Java int; its full range passes through unchanged.
                __args [1] = new JniArgumentValue (index);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // GetObject takes over the returned local reference and gives back a managed
                // wrapper. It yields null when Java returned null.
                return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Shareutil.ShareDexDiffPatchInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps rawDexInfo reachable until after the JNI call. Without this, the GC could
                // collect the wrapper, and release its Java reference, while Java is still using
                // the handle copied into the argument array.
                GC.KeepAlive (rawDexInfo);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='checkPackageAndTinkerFlag' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.loader.shareutil.ShareSecurityCheck'] and parameter[2][@type='int']]"
        [global::Android.Runtime.RegisterAttribute("checkPackageAndTinkerFlag", "(Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;I)I", "")]

        public unsafe static int CheckPackageAndTinkerFlag (global::Com.Tencent.Tinker.Loader.Shareutil.ShareSecurityCheck? securityCheck, int tinkerFlag)
        {
            // The trailing "I" in the signature means the Java result is a 32-bit int. It is
            // returned below with no mapping or range check.
            const string __id = "checkPackageAndTinkerFlag.(Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;I)I";
            try {
                var __args = stackalloc JniArgumentValue [2];
                // Object arguments are cast to Java.Lang.Object only to read Handle. Null becomes
                // a zero handle, which Java receives as null.
                __args [0] = new JniArgumentValue ((securityCheck is null) ? IntPtr.Zero : ((global::Java.Lang.Object) securityCheck).Handle);
                __args [1] = new JniArgumentValue (tinkerFlag);
                // InvokeInt32Method corresponds to the "I" return type, so the Java int arrives as
                // a C# int unchanged.
                var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
                return __rm;
            } finally {
                // Keeps securityCheck alive across the call so its handle stays valid while Java
                // runs.
                GC.KeepAlive (securityCheck);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='checkSignatureAndTinkerID' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.io.File'] and parameter[3][@type='com.tencent.tinker.loader.shareutil.ShareSecurityCheck']]"
        [global::Android.Runtime.RegisterAttribute("checkSignatureAndTinkerID", "(Landroid/content/Context;Ljava/io/File;Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;)I", "")]

        public unsafe static int CheckSignatureAndTinkerID (global::Android.Content.Context? context, global::Java.IO.File? patchFile, global::Com.Tencent.Tinker.Loader.Shareutil.ShareSecurityCheck? securityCheck)
        {
            // Three object arguments: a Context, a File and a security-check object, in exactly
            // the order the JNI signature lists them.
            const string __id = "checkSignatureAndTinkerID.(Landroid/content/Context;Ljava/io/File;Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;)I";
            try {
                // Array length must equal the parameter count in the signature, three here. A
                // short array would let the JNI call read past it.
                var __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((patchFile is null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
                __args [2] = new JniArgumentValue ((securityCheck is null) ? IntPtr.Zero : ((global::Java.Lang.Object) securityCheck).Handle);
                var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
                return __rm;
            } finally {
                // All three arguments are kept alive until the call returns, in the finally block
                // so it also happens when the Java method throws.
                GC.KeepAlive (context);
                GC.KeepAlive (patchFile);
                GC.KeepAlive (securityCheck);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='checkTinkerPackage' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='java.io.File'] and parameter[4][@type='com.tencent.tinker.loader.shareutil.ShareSecurityCheck']]"
        [global::Android.Runtime.RegisterAttribute("checkTinkerPackage", "(Landroid/content/Context;ILjava/io/File;Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;)I", "")]

        public unsafe static int CheckTinkerPackage (global::Android.Content.Context? context, int tinkerFlag, global::Java.IO.File? patchFile, global::Com.Tencent.Tinker.Loader.Shareutil.ShareSecurityCheck? securityCheck)
        {
            // The signature mixes objects and an int. Position 1 holds the int, so tinkerFlag goes
            // in slot 1, between the context and the file.
            const string __id = "checkTinkerPackage.(Landroid/content/Context;ILjava/io/File;Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;)I";
            try {
                var __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (tinkerFlag);
                __args [2] = new JniArgumentValue ((patchFile is null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
                __args [3] = new JniArgumentValue ((securityCheck is null) ? IntPtr.Zero : ((global::Java.Lang.Object) securityCheck).Handle);
                // Returns the Java int unchanged. Any meaning of particular values is defined by
                // the Java method, not here.
                var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
                return __rm;
            } finally {
                GC.KeepAlive (context);
                GC.KeepAlive (patchFile);
                GC.KeepAlive (securityCheck);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='cleanPatch' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
        [global::Android.Runtime.RegisterAttribute("cleanPatch", "(Landroid/app/Application;)V", "")]

        public unsafe static void CleanPatch (global::Android.App.Application? app)
        {
            // The void return type "V" means nothing comes back. InvokeVoidMethod is used, and a
            // Java exception is the only failure signal.
            const string __id = "cleanPatch.(Landroid/app/Application;)V";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // A null Application is passed as Java null; this wrapper adds no null check of
                // its own.
                __args [0] = new JniArgumentValue ((app is null) ? IntPtr.Zero : ((global::Java.Lang.Object) app).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                // Keeps app alive for the whole call, so the handle placed in the argument array
                // stays valid.
                GC.KeepAlive (app);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='fastGetPatchPackageMeta' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
        [global::Android.Runtime.RegisterAttribute("fastGetPatchPackageMeta", "(Ljava/io/File;)Ljava/util/Properties;", "")]

        public unsafe static global::Java.Util.Properties? FastGetPatchPackageMeta (global::Java.IO.File? patchFile)
        {
            // The result is a java.util.Properties object, wrapped as a managed
            // Java.Util.Properties and not copied into a .NET dictionary.
            const string __id = "fastGetPatchPackageMeta.(Ljava/io/File;)Ljava/util/Properties;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((patchFile is null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // GetObject releases the returned local reference and wraps the object. A null
                // Java result comes back as null.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Properties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (patchFile);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='getCurrentOatMode' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.RegisterAttribute("getCurrentOatMode", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]

        public unsafe static global::System.String? GetCurrentOatMode (global::Android.Content.Context? context, global::System.String? current)
        {
            // The managed string is copied into a new Java string before the call.
            // JNIEnv.NewString returns a zero handle for a null string, so a null current reaches
            // Java as null.
            IntPtr native_current = JNIEnv.NewString (current);
            const string __id = "getCurrentOatMode.(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;";
            try {
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // The raw Java string handle goes into slot 1, matching the "Ljava/lang/String;"
                // second parameter.
                __args [1] = new JniArgumentValue (native_current);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Deletes the temporary Java string made above. Doing this in finally frees it
                // even if the Java method throws, so repeated calls do not pile up local
                // references.
                JNIEnv.DeleteLocalRef (native_current);
                // The context is a managed wrapper and is kept alive, whereas the string argument
                // is a Java-side copy that needed explicit deletion instead.
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='getExceptionCauseString' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
        [global::Android.Runtime.RegisterAttribute("getExceptionCauseString", "(Ljava/lang/Throwable;)Ljava/lang/String;", "")]

        public unsafe static global::System.String? GetExceptionCauseString (global::Java.Lang.Throwable? ex)
        {
            // A Throwable is passed as an object handle; the result is read back as a Java string.
            const string __id = "getExceptionCauseString.(Ljava/lang/Throwable;)Ljava/lang/String;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // Java.Lang.Throwable already derives from Java.Lang.Object, so Handle is read
                // directly without the cast the other members use.
                __args [0] = new JniArgumentValue ((ex is null) ? IntPtr.Zero : ex.Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (ex);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='getManifestTinkerID' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.RegisterAttribute("getManifestTinkerID", "(Landroid/content/Context;)Ljava/lang/String;", "")]

        public unsafe static global::System.String? GetManifestTinkerID (global::Android.Content.Context? context)
        {
            // Takes a Context and returns a string. A null Java result becomes null, not an empty
            // string.
            const string __id = "getManifestTinkerID.(Landroid/content/Context;)Ljava/lang/String;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='getProcessName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.RegisterAttribute("getProcessName", "(Landroid/content/Context;)Ljava/lang/String;", "")]

        public unsafe static global::System.String? GetProcessName (global::Android.Content.Context? context)
        {
            // Same shape as GetManifestTinkerID. A new .NET string is built from the Java result
            // on every call.
            const string __id = "getProcessName.(Landroid/content/Context;)Ljava/lang/String;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='getSafeModeCount' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.RegisterAttribute("getSafeModeCount", "(Landroid/content/Context;)I", "")]

        public unsafe static int GetSafeModeCount (global::Android.Content.Context? context)
        {
            // Returns a Java int for the given Context, read back unchanged as a C# int.
            const string __id = "getSafeModeCount.(Landroid/content/Context;)I";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
                return __rm;
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='getTypeString' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.RegisterAttribute("getTypeString", "(I)Ljava/lang/String;", "")]

        public unsafe static global::System.String? GetTypeString (int type)
        {
            // Only a primitive argument, so no try/finally is needed: there is no managed object
            // to keep alive and no Java string to delete.
            const string __id = "getTypeString.(I)Ljava/lang/String;";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (type);
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            // Releases the returned local reference while copying it. A Java null yields null for
            // any type value.
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='isInMainProcess' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.RegisterAttribute("isInMainProcess", "(Landroid/content/Context;)Z", "")]

        public unsafe static bool IsInMainProcess (global::Android.Content.Context? context)
        {
            // Passes the Context and returns the Java boolean unchanged.
            const string __id = "isInMainProcess.(Landroid/content/Context;)Z";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
                return __rm;
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='isInPatchProcess' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.RegisterAttribute("isInPatchProcess", "(Landroid/content/Context;)Z", "")]

        public unsafe static bool IsInPatchProcess (global::Android.Content.Context? context)
        {
            // Same shape as IsInMainProcess. The result comes straight from the Java method, with
            // no managed fallback.
            const string __id = "isInPatchProcess.(Landroid/content/Context;)Z";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
                return __rm;
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='isNullOrNil' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.RegisterAttribute("isNullOrNil", "(Ljava/lang/String;)Z", "")]

        public unsafe static bool IsNullOrNil (global::System.String? @object)
        {
            // The string is converted before the try block. If conversion throws, there is no
            // handle yet to delete. A null managed string arrives in Java as null.
            IntPtr native_object = JNIEnv.NewString (@object);
            const string __id = "isNullOrNil.(Ljava/lang/String;)Z";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_object);
                // Result is the Java boolean for the copied string. The managed side does no null
                // or empty test of its own.
                var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
                return __rm;
            } finally {
                // Frees the temporary Java copy of the argument once the call has finished or
                // thrown.
                JNIEnv.DeleteLocalRef (native_object);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='isSystemOTA' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.RegisterAttribute("isSystemOTA", "(Ljava/lang/String;)Z", "")]

        public unsafe static bool IsSystemOTA (global::System.String? lastFingerPrint)
        {
            // Copies lastFingerPrint into a Java string. A null value reaches Java as null.
            IntPtr native_lastFingerPrint = JNIEnv.NewString (lastFingerPrint);
            const string __id = "isSystemOTA.(Ljava/lang/String;)Z";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_lastFingerPrint);
                var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
                return __rm;
            } finally {
                // Deletes the temporary Java string; the caller's .NET string is untouched.
                JNIEnv.DeleteLocalRef (native_lastFingerPrint);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='isTinkerEnableWithSharedPreferences' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.RegisterAttribute("isTinkerEnableWithSharedPreferences", "(Landroid/content/Context;)Z", "")]

        public unsafe static bool IsTinkerEnableWithSharedPreferences (global::Android.Content.Context? context)
        {
            // Context-only boolean query, passed through unchanged.
            const string __id = "isTinkerEnableWithSharedPreferences.(Landroid/content/Context;)Z";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
                return __rm;
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='isTinkerEnabled' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.RegisterAttribute("isTinkerEnabled", "(I)Z", "")]

        public unsafe static bool IsTinkerEnabled (int flag)
        {
            // The flag is a plain Java int, so no try/finally is needed and the call returns
            // directly.
            const string __id = "isTinkerEnabled.(I)Z";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (flag);
            // Whatever the Java method computes from flag comes back unchanged; this wrapper
            // applies no mask or test itself.
            var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='isTinkerEnabledAll' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.RegisterAttribute("isTinkerEnabledAll", "(I)Z", "")]

        public unsafe static bool IsTinkerEnabledAll (int flag)
        {
            // Same marshalling as IsTinkerEnabled; only the method id differs.
            const string __id = "isTinkerEnabledAll.(I)Z";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (flag);
            var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='isTinkerEnabledForArkHot' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.RegisterAttribute("isTinkerEnabledForArkHot", "(I)Z", "")]

        public unsafe static bool IsTinkerEnabledForArkHot (int flag)
        {
            // Passes flag by value as a Java int and returns the Java boolean.
            const string __id = "isTinkerEnabledForArkHot.(I)Z";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (flag);
            var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='isTinkerEnabledForDex' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.RegisterAttribute("isTinkerEnabledForDex", "(I)Z", "")]

        public unsafe static bool IsTinkerEnabledForDex (int flag)
        {
            // Int in, boolean out, with no managed resources to release.
            const string __id = "isTinkerEnabledForDex.(I)Z";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (flag);
            var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='isTinkerEnabledForNativeLib' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.RegisterAttribute("isTinkerEnabledForNativeLib", "(I)Z", "")]

        public unsafe static bool IsTinkerEnabledForNativeLib (int flag)
        {
            // Same call path as the other flag checks; a mistyped id fails only when this method
            // first runs.
            const string __id = "isTinkerEnabledForNativeLib.(I)Z";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (flag);
            var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='isTinkerEnabledForResource' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.RegisterAttribute("isTinkerEnabledForResource", "(I)Z", "")]

        public unsafe static bool IsTinkerEnabledForResource (int flag)
        {
            // Passes the flag unchanged; any interpretation of its bits belongs to the Java
            // method.
            const string __id = "isTinkerEnabledForResource.(I)Z";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (flag);
            var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='killAllOtherProcess' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.RegisterAttribute("killAllOtherProcess", "(Landroid/content/Context;)V", "")]

        public unsafe static void KillAllOtherProcess (global::Android.Content.Context? context)
        {
            // Void call taking a Context. Completion without a Java exception is the only outcome
            // reported.
            const string __id = "killAllOtherProcess.(Landroid/content/Context;)V";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='killProcessExceptMain' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.RegisterAttribute("killProcessExceptMain", "(Landroid/content/Context;)V", "")]

        public unsafe static void KillProcessExceptMain (global::Android.Content.Context? context)
        {
            // Same shape as KillAllOtherProcess, with a different method id.
            const string __id = "killProcessExceptMain.(Landroid/content/Context;)V";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='setSafeModeCount' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
        [global::Android.Runtime.RegisterAttribute("setSafeModeCount", "(Landroid/content/Context;I)V", "")]

        public unsafe static void SetSafeModeCount (global::Android.Content.Context? context, int count)
        {
            // The Context and the int go in signature order: object in slot 0, int in slot 1. The
            // count is passed without any range check.
            const string __id = "setSafeModeCount.(Landroid/content/Context;I)V";
            try {
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (count);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='setTinkerDisableWithSharedPreferences' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.RegisterAttribute("setTinkerDisableWithSharedPreferences", "(Landroid/content/Context;)V", "")]

        public unsafe static void SetTinkerDisableWithSharedPreferences (global::Android.Content.Context? context)
        {
            // Void call with a Context. Nothing is returned to confirm the Java-side effect.
            const string __id = "setTinkerDisableWithSharedPreferences.(Landroid/content/Context;)V";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareTinkerInternals']/method[@name='toVisualString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.RegisterAttribute("toVisualString", "(Ljava/lang/String;)Ljava/lang/String;", "")]

        public unsafe static global::System.String? ToVisualString (global::System.String? src)
        {
            // The Java string made here lives only for this call; the finally block below deletes
            // it.
            IntPtr native_src = JNIEnv.NewString (src);
            const string __id = "toVisualString.(Ljava/lang/String;)Ljava/lang/String;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_src);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // Copies the returned Java string into .NET and releases its local reference. A
                // Java null gives null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Deletes the temporary copy of src whether the call succeeded or threw.
                JNIEnv.DeleteLocalRef (native_src);
            }
        }
    }
}

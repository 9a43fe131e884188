/*
 * Exposes a Java patch-reporter class to managed code so that C# can call its callbacks and
 * managed subclasses can override them. Each callback uses three members. A public virtual method
 * turns its managed arguments into JNI values and invokes the Java method. A static n_ method is
 * the entry point Java calls back into: it wraps the raw handles as managed objects and dispatches
 * to the virtual method. A static Get…Handler creates the delegate for that n_ method on first use
 * and caches it in a cb_ field. All members share the static _members, which resolves the Java
 * class and its fields, constructors and methods by JNI signature.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Runtime;
using Com.Tencent.Tinker.Loader.Shareutil;
using Java.Interop;
using Java.IO;

namespace Com.Tencent.Tinker.Lib.Reporter
{

    /// <summary>
    /// The Register name ties this managed type to the Java class. DoNotGenerateAcw = true means no
    /// Java wrapper class is produced for this type itself, because the Java class already exists.
    /// </summary>
    [Register("com/tencent/tinker/lib/reporter/DefaultPatchReporter", DoNotGenerateAcw = true)]
    public class DefaultPatchReporter : Java.Lang.Object, IPatchReporter
    {
        /// <summary>
        /// Built once per process and shared by every instance. All field access, constructor calls
        /// and method invocations below go through it, so the class name here must match the
        /// Register attribute above.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/lib/reporter/DefaultPatchReporter", typeof(DefaultPatchReporter));

        /// <summary>
        /// One cached native-callback delegate per overridable Java method. Each stays null until
        /// its Get…Handler is first called, and is then reused for every later registration.
        /// </summary>
        static Delegate cb_onPatchDexOptFail_Ljava_io_File_Ljava_util_List_Ljava_lang_Throwable_;
        static Delegate cb_onPatchException_Ljava_io_File_Ljava_lang_Throwable_;
        static Delegate cb_onPatchInfoCorrupted_Ljava_io_File_Ljava_lang_String_Ljava_lang_String_;
        static Delegate cb_onPatchPackageCheckFail_Ljava_io_File_I;
        static Delegate cb_onPatchResult_Ljava_io_File_ZJ;
        static Delegate cb_onPatchServiceStart_Landroid_content_Intent_;
        static Delegate cb_onPatchTypeExtractFail_Ljava_io_File_Ljava_io_File_Ljava_lang_String_I;
        static Delegate cb_onPatchVersionCheckFail_Ljava_io_File_Lcom_tencent_tinker_loader_shareutil_SharePatchInfo_Ljava_lang_String_;

        /// <summary>
        /// Maps to the Java instance field named context. Each get and set goes through JNI to that
        /// field, so no managed copy is kept that could drift from the Java side.
        /// </summary>
        [Register("context")]
        protected Context Context
        {
            get
            {
                // GetObjectValue returns a local reference. TransferLocalRef hands that reference
                // to GetObject, which takes ownership of it, so the getter does not delete it
                // itself.
                var fieldRef = _members.InstanceFields.GetObjectValue("context.Landroid/content/Context;", this);
                return GetObject<Context>(fieldRef.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // A new local reference is made for the value and deleted in the finally after
                // SetValue. Once the call returns, the Java field holds its own reference, so only
                // the temporary handle is released.
                IntPtr valueHandle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("context.Landroid/content/Context;", this, new JniObjectReference(valueHandle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(valueHandle);
                }
            }
        }

        /// <summary>
        /// Same class handle as ThresholdClass, for code in this assembly that needs the Java class
        /// directly.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returns the shared _members so that the base Java.Lang.Object resolves members against
        /// this Java class and not a base class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this lets the runtime tell whether an instance is exactly
        /// this type or a managed subclass of it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer states who owns
        /// javaReference.
        /// </summary>
        protected DefaultPatchReporter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its (Context) constructor and binds it to this managed
        /// instance.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe DefaultPatchReporter(Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;)V";
            // A nonzero Handle means a Java peer is already attached, so creating a second Java
            // object is skipped.
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                // Arguments live on the stack only for the length of the JNI call, and a null
                // context is passed as a null Java reference.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // StartCreateInstance uses GetType() so that a managed subclass gets its own Java
                // class allocated. SetHandle has to run before FinishCreateInstance so that any
                // callback made during the Java constructor finds this peer.
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Keeps the context wrapper reachable until the JNI call has finished with its raw
                // handle, so the handle cannot be released mid-call.
                GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Named in the Register attribute of OnPatchDexOptFail. The runtime calls it when it binds
        /// that Java method to managed code, and the delegate is wrapped by JNINativeWrapper for
        /// the transition from Java.
        /// </summary>
        static Delegate GetOnPatchDexOptFail_Ljava_io_File_Ljava_util_List_Ljava_lang_Throwable_Handler()
        {
            if (cb_onPatchDexOptFail_Ljava_io_File_Ljava_util_List_Ljava_lang_Throwable_ == null)
                cb_onPatchDexOptFail_Ljava_io_File_Ljava_util_List_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_OnPatchDexOptFail_Ljava_io_File_Ljava_util_List_Ljava_lang_Throwable_));
            return cb_onPatchDexOptFail_Ljava_io_File_Ljava_util_List_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Java-to-managed entry point. DoNotTransfer is used because the references belong to the
        /// JNI caller. GetObject returns the managed peer of native__this, so a subclass override
        /// of OnPatchDexOptFail is the one that runs.
        /// </summary>
        static void n_OnPatchDexOptFail_Ljava_io_File_Ljava_util_List_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_patchFile, IntPtr native_dexFiles, IntPtr native_t)
        {
            var reporter = GetObject<DefaultPatchReporter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var patchFile = GetObject<File>(native_patchFile, JniHandleOwnership.DoNotTransfer);
            // Wraps the java.util.List handle as an IList<File> so the managed method signature
            // can use a .NET collection.
            var dexFiles = JavaList<File>.FromJniHandle(native_dexFiles, JniHandleOwnership.DoNotTransfer);
            var t = GetObject<Java.Lang.Throwable>(native_t, JniHandleOwnership.DoNotTransfer);
            reporter.OnPatchDexOptFail(patchFile, dexFiles, t);
        }

        /// <summary>
        /// Calls the Java onPatchDexOptFail. A managed subclass that overrides this and calls base
        /// ends up here.
        /// </summary>
        [Register("onPatchDexOptFail", "(Ljava/io/File;Ljava/util/List;Ljava/lang/Throwable;)V", "GetOnPatchDexOptFail_Ljava_io_File_Ljava_util_List_Ljava_lang_Throwable_Handler")]
        public virtual unsafe void OnPatchDexOptFail(File patchFile, IList<File> dexFiles, Java.Lang.Throwable t)
        {
            // The managed list is turned into a Java list local reference, which is deleted in the
            // finally whether or not the invocation throws.
            IntPtr dexFilesHandle = JavaList<File>.ToLocalJniHandle(dexFiles);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(patchFile == null ? IntPtr.Zero : patchFile.Handle);
                args[1] = new JniArgumentValue(dexFilesHandle);
                args[2] = new JniArgumentValue(t == null ? IntPtr.Zero : t.Handle);
                // For an instance whose type is exactly this class, the call is virtual. For a
                // managed subclass, the library invokes this class's Java method without virtual
                // dispatch, so that base.OnPatchDexOptFail does not loop back into the override.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onPatchDexOptFail.(Ljava/io/File;Ljava/util/List;Ljava/lang/Throwable;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(dexFilesHandle);
                // Keeps the wrappers alive until JNI has finished with the raw handles copied into
                // args.
                GC.KeepAlive(patchFile);
                GC.KeepAlive(dexFiles);
                GC.KeepAlive(t);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_OnPatchException, which takes two object
        /// arguments after the JNI env and this pointers.
        /// </summary>
        static Delegate GetOnPatchException_Ljava_io_File_Ljava_lang_Throwable_Handler()
        {
            if (cb_onPatchException_Ljava_io_File_Ljava_lang_Throwable_ == null)
                cb_onPatchException_Ljava_io_File_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_OnPatchException_Ljava_io_File_Ljava_lang_Throwable_));
            return cb_onPatchException_Ljava_io_File_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Wraps the patch file and the throwable, then dispatches to the possibly overridden
        /// OnPatchException.
        /// </summary>
        static void n_OnPatchException_Ljava_io_File_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_patchFile, IntPtr native_e)
        {
            var reporter = GetObject<DefaultPatchReporter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var patchFile = GetObject<File>(native_patchFile, JniHandleOwnership.DoNotTransfer);
            var e = GetObject<Java.Lang.Throwable>(native_e, JniHandleOwnership.DoNotTransfer);
            reporter.OnPatchException(patchFile, e);
        }

        /// <summary>
        /// Calls the Java onPatchException; null arguments are passed as null Java references.
        /// </summary>
        [Register("onPatchException", "(Ljava/io/File;Ljava/lang/Throwable;)V", "GetOnPatchException_Ljava_io_File_Ljava_lang_Throwable_Handler")]
        public virtual unsafe void OnPatchException(File patchFile, Java.Lang.Throwable e)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(patchFile == null ? IntPtr.Zero : patchFile.Handle);
                args[1] = new JniArgumentValue(e == null ? IntPtr.Zero : e.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onPatchException.(Ljava/io/File;Ljava/lang/Throwable;)V", this, args);
            }
            finally
            {
                // Both objects' handles are held in args during the call, so both are kept alive
                // until it returns.
                GC.KeepAlive(patchFile);
                GC.KeepAlive(e);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_OnPatchInfoCorrupted.
        /// </summary>
        static Delegate GetOnPatchInfoCorrupted_Ljava_io_File_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_onPatchInfoCorrupted_Ljava_io_File_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_onPatchInfoCorrupted_Ljava_io_File_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_OnPatchInfoCorrupted_Ljava_io_File_Ljava_lang_String_Ljava_lang_String_));
            return cb_onPatchInfoCorrupted_Ljava_io_File_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the two Java strings to managed strings before dispatching, so overrides
        /// receive ordinary .NET strings.
        /// </summary>
        static void n_OnPatchInfoCorrupted_Ljava_io_File_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_patchFile, IntPtr native_oldVersion, IntPtr native_newVersion)
        {
            var reporter = GetObject<DefaultPatchReporter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var patchFile = GetObject<File>(native_patchFile, JniHandleOwnership.DoNotTransfer);
            string oldVersion = JNIEnv.GetString(native_oldVersion, JniHandleOwnership.DoNotTransfer);
            string newVersion = JNIEnv.GetString(native_newVersion, JniHandleOwnership.DoNotTransfer);
            reporter.OnPatchInfoCorrupted(patchFile, oldVersion, newVersion);
        }

        /// <summary>
        /// Calls the Java onPatchInfoCorrupted with the patch file and the two version strings.
        /// </summary>
        [Register("onPatchInfoCorrupted", "(Ljava/io/File;Ljava/lang/String;Ljava/lang/String;)V", "GetOnPatchInfoCorrupted_Ljava_io_File_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void OnPatchInfoCorrupted(File patchFile, string oldVersion, string newVersion)
        {
            // Each string becomes a new Java string local reference. Both are released in the
            // finally, because strings have no wrapper object that would release them.
            IntPtr oldVersionHandle = JNIEnv.NewString(oldVersion);
            IntPtr newVersionHandle = JNIEnv.NewString(newVersion);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(patchFile == null ? IntPtr.Zero : patchFile.Handle);
                args[1] = new JniArgumentValue(oldVersionHandle);
                args[2] = new JniArgumentValue(newVersionHandle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onPatchInfoCorrupted.(Ljava/io/File;Ljava/lang/String;Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(oldVersionHandle);
                JNIEnv.DeleteLocalRef(newVersionHandle);
                GC.KeepAlive(patchFile);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_OnPatchPackageCheckFail, whose last native
        /// parameter is a plain int.
        /// </summary>
        static Delegate GetOnPatchPackageCheckFail_Ljava_io_File_IHandler()
        {
            if (cb_onPatchPackageCheckFail_Ljava_io_File_I == null)
                cb_onPatchPackageCheckFail_Ljava_io_File_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_V(n_OnPatchPackageCheckFail_Ljava_io_File_I));
            return cb_onPatchPackageCheckFail_Ljava_io_File_I;
        }

        /// <summary>
        /// errorCode arrives as a primitive and is passed through unchanged; only the file handle
        /// needs wrapping.
        /// </summary>
        static void n_OnPatchPackageCheckFail_Ljava_io_File_I(IntPtr jnienv, IntPtr native__this, IntPtr native_patchFile, int errorCode)
        {
            var reporter = GetObject<DefaultPatchReporter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var patchFile = GetObject<File>(native_patchFile, JniHandleOwnership.DoNotTransfer);
            reporter.OnPatchPackageCheckFail(patchFile, errorCode);
        }

        /// <summary>
        /// Calls the Java onPatchPackageCheckFail. The int goes into args by value, so only
        /// patchFile needs a KeepAlive.
        /// </summary>
        [Register("onPatchPackageCheckFail", "(Ljava/io/File;I)V", "GetOnPatchPackageCheckFail_Ljava_io_File_IHandler")]
        public virtual unsafe void OnPatchPackageCheckFail(File patchFile, int errorCode)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(patchFile == null ? IntPtr.Zero : patchFile.Handle);
                args[1] = new JniArgumentValue(errorCode);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onPatchPackageCheckFail.(Ljava/io/File;I)V", this, args);
            }
            finally
            {
                GC.KeepAlive(patchFile);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_OnPatchResult. Its shape matches the
        /// (Ljava/io/File;ZJ)V signature: a file handle, a boolean and a long.
        /// </summary>
        static Delegate GetOnPatchResult_Ljava_io_File_ZJHandler()
        {
            if (cb_onPatchResult_Ljava_io_File_ZJ == null)
                cb_onPatchResult_Ljava_io_File_ZJ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLZJ_V(n_OnPatchResult_Ljava_io_File_ZJ));
            return cb_onPatchResult_Ljava_io_File_ZJ;
        }

        /// <summary>
        /// success and cost arrive as primitives and are passed straight to OnPatchResult.
        /// </summary>
        static void n_OnPatchResult_Ljava_io_File_ZJ(IntPtr jnienv, IntPtr native__this, IntPtr native_patchFile, bool success, long cost)
        {
            var reporter = GetObject<DefaultPatchReporter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var patchFile = GetObject<File>(native_patchFile, JniHandleOwnership.DoNotTransfer);
            reporter.OnPatchResult(patchFile, success, cost);
        }

        /// <summary>
        /// Calls the Java onPatchResult. The boolean and long are stored by value in args, so only
        /// the file handle needs to stay alive.
        /// </summary>
        [Register("onPatchResult", "(Ljava/io/File;ZJ)V", "GetOnPatchResult_Ljava_io_File_ZJHandler")]
        public virtual unsafe void OnPatchResult(File patchFile, bool success, long cost)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(patchFile == null ? IntPtr.Zero : patchFile.Handle);
                args[1] = new JniArgumentValue(success);
                args[2] = new JniArgumentValue(cost);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onPatchResult.(Ljava/io/File;ZJ)V", this, args);
            }
            finally
            {
                GC.KeepAlive(patchFile);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_OnPatchServiceStart, which takes a single
        /// object argument.
        /// </summary>
        static Delegate GetOnPatchServiceStart_Landroid_content_Intent_Handler()
        {
            if (cb_onPatchServiceStart_Landroid_content_Intent_ == null)
                cb_onPatchServiceStart_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnPatchServiceStart_Landroid_content_Intent_));
            return cb_onPatchServiceStart_Landroid_content_Intent_;
        }

        /// <summary>
        /// Wraps the Intent handle and dispatches to the possibly overridden OnPatchServiceStart.
        /// </summary>
        static void n_OnPatchServiceStart_Landroid_content_Intent_(IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
        {
            var reporter = GetObject<DefaultPatchReporter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var intent = GetObject<Intent>(native_intent, JniHandleOwnership.DoNotTransfer);
            reporter.OnPatchServiceStart(intent);
        }

        /// <summary>
        /// Calls the Java onPatchServiceStart; a null intent is sent as a null reference.
        /// </summary>
        [Register("onPatchServiceStart", "(Landroid/content/Intent;)V", "GetOnPatchServiceStart_Landroid_content_Intent_Handler")]
        public virtual unsafe void OnPatchServiceStart(Intent intent)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(intent == null ? IntPtr.Zero : intent.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onPatchServiceStart.(Landroid/content/Intent;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(intent);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_OnPatchTypeExtractFail: three object
        /// arguments followed by an int.
        /// </summary>
        static Delegate GetOnPatchTypeExtractFail_Ljava_io_File_Ljava_io_File_Ljava_lang_String_IHandler()
        {
            if (cb_onPatchTypeExtractFail_Ljava_io_File_Ljava_io_File_Ljava_lang_String_I == null)
                cb_onPatchTypeExtractFail_Ljava_io_File_Ljava_io_File_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLLI_V(n_OnPatchTypeExtractFail_Ljava_io_File_Ljava_io_File_Ljava_lang_String_I));
            return cb_onPatchTypeExtractFail_Ljava_io_File_Ljava_io_File_Ljava_lang_String_I;
        }

        /// <summary>
        /// Wraps both files, converts the file name to a managed string, and passes fileType
        /// through unchanged.
        /// </summary>
        static void n_OnPatchTypeExtractFail_Ljava_io_File_Ljava_io_File_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_patchFile, IntPtr native_extractTo, IntPtr native_filename, int fileType)
        {
            var reporter = GetObject<DefaultPatchReporter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var patchFile = GetObject<File>(native_patchFile, JniHandleOwnership.DoNotTransfer);
            var extractTo = GetObject<File>(native_extractTo, JniHandleOwnership.DoNotTransfer);
            string filename = JNIEnv.GetString(native_filename, JniHandleOwnership.DoNotTransfer);
            reporter.OnPatchTypeExtractFail(patchFile, extractTo, filename, fileType);
        }

        /// <summary>
        /// Calls the Java onPatchTypeExtractFail with the patch file, the extraction target, the
        /// file name and the int type.
        /// </summary>
        [Register("onPatchTypeExtractFail", "(Ljava/io/File;Ljava/io/File;Ljava/lang/String;I)V", "GetOnPatchTypeExtractFail_Ljava_io_File_Ljava_io_File_Ljava_lang_String_IHandler")]
        public virtual unsafe void OnPatchTypeExtractFail(File patchFile, File extractTo, string filename, int fileType)
        {
            // The file name becomes a Java string local reference that is deleted in the finally;
            // the two File wrappers are only kept alive.
            IntPtr filenameHandle = JNIEnv.NewString(filename);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(patchFile == null ? IntPtr.Zero : patchFile.Handle);
                args[1] = new JniArgumentValue(extractTo == null ? IntPtr.Zero : extractTo.Handle);
                args[2] = new JniArgumentValue(filenameHandle);
                args[3] = new JniArgumentValue(fileType);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onPatchTypeExtractFail.(Ljava/io/File;Ljava/io/File;Ljava/lang/String;I)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(filenameHandle);
                GC.KeepAlive(patchFile);
                GC.KeepAlive(extractTo);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for n_OnPatchVersionCheckFail.
        /// </summary>
        static Delegate GetOnPatchVersionCheckFail_Ljava_io_File_Lcom_tencent_tinker_loader_shareutil_SharePatchInfo_Ljava_lang_String_Handler()
        {
            if (cb_onPatchVersionCheckFail_Ljava_io_File_Lcom_tencent_tinker_loader_shareutil_SharePatchInfo_Ljava_lang_String_ == null)
                cb_onPatchVersionCheckFail_Ljava_io_File_Lcom_tencent_tinker_loader_shareutil_SharePatchInfo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_OnPatchVersionCheckFail_Ljava_io_File_Lcom_tencent_tinker_loader_shareutil_SharePatchInfo_Ljava_lang_String_));
            return cb_onPatchVersionCheckFail_Ljava_io_File_Lcom_tencent_tinker_loader_shareutil_SharePatchInfo_Ljava_lang_String_;
        }

        /// <summary>
        /// Wraps the patch file and the SharePatchInfo and converts the version string before
        /// dispatching.
        /// </summary>
        static void n_OnPatchVersionCheckFail_Ljava_io_File_Lcom_tencent_tinker_loader_shareutil_SharePatchInfo_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_patchFile, IntPtr native_oldPatchInfo, IntPtr native_patchFileVersion)
        {
            var reporter = GetObject<DefaultPatchReporter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var patchFile = GetObject<File>(native_patchFile, JniHandleOwnership.DoNotTransfer);
            var oldPatchInfo = GetObject<SharePatchInfo>(native_oldPatchInfo, JniHandleOwnership.DoNotTransfer);
            string patchFileVersion = JNIEnv.GetString(native_patchFileVersion, JniHandleOwnership.DoNotTransfer);
            reporter.OnPatchVersionCheckFail(patchFile, oldPatchInfo, patchFileVersion);
        }

        /// <summary>
        /// Calls the Java onPatchVersionCheckFail; a null oldPatchInfo is passed as a null Java
        /// reference.
        /// </summary>
        [Register("onPatchVersionCheckFail", "(Ljava/io/File;Lcom/tencent/tinker/loader/shareutil/SharePatchInfo;Ljava/lang/String;)V", "GetOnPatchVersionCheckFail_Ljava_io_File_Lcom_tencent_tinker_loader_shareutil_SharePatchInfo_Ljava_lang_String_Handler")]
        public virtual unsafe void OnPatchVersionCheckFail(File patchFile, SharePatchInfo oldPatchInfo, string patchFileVersion)
        {
            // The version string becomes a local reference that is released in the finally, after
            // the invocation.
            IntPtr versionHandle = JNIEnv.NewString(patchFileVersion);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(patchFile == null ? IntPtr.Zero : patchFile.Handle);
                args[1] = new JniArgumentValue(oldPatchInfo == null ? IntPtr.Zero : oldPatchInfo.Handle);
                args[2] = new JniArgumentValue(versionHandle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onPatchVersionCheckFail.(Ljava/io/File;Lcom/tencent/tinker/loader/shareutil/SharePatchInfo;Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Deletes the string reference, then keeps the two wrapped objects alive past the
                // JNI call that used their handles.
                JNIEnv.DeleteLocalRef(versionHandle);
                GC.KeepAlive(patchFile);
                GC.KeepAlive(oldPatchInfo);
            }
        }
    }
}

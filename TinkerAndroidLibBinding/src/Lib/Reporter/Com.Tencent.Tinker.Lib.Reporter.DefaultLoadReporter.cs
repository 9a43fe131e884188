/*
 * Wraps a Java load-reporter class so managed code can create it, call its callbacks and override
 * them. Outgoing calls go through the shared _members table, which finds each Java method by name
 * plus JNI signature and invokes it on the Java peer. Incoming calls from Java reach the static n_
 * methods: for a managed subclass that overrides a registered method, the runtime uses the
 * Get...Handler named in that method's Register attribute to obtain a delegate, and the n_ method
 * behind it resolves the managed instance and makes the virtual call. Object arguments cross as
 * JNI handles, with null sent as a zero handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Lib.Reporter
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/class[@name='DefaultLoadReporter']"
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/reporter/DefaultLoadReporter", DoNotGenerateAcw=true)]
	public class DefaultLoadReporter : global::Java.Lang.Object, global::Com.Tencent.Tinker.Lib.Reporter.ILoadReporter {
		/// <summary>
		/// Cached delegate for checkAndCleanPatch. It stays null until the handler below first
		/// runs, and the same delegate is returned after that. Each later cb_ field follows this
		/// pattern for its own Java method.
		/// </summary>
		static Delegate cb_checkAndCleanPatch;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name through the third argument of the Register attribute on
		/// CheckAndCleanPatch, not by a direct call in this file, so renaming it breaks the link
		/// from Java to a managed override.
		/// </summary>
		static Delegate GetCheckAndCleanPatchHandler ()
		{
			// Lazy creation: the wrapping work is done once per method rather than on every
			// callback.
			if (cb_checkAndCleanPatch == null)
				cb_checkAndCleanPatch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CheckAndCleanPatch);
			return cb_checkAndCleanPatch;
		}

		/// <summary>
		/// Called from Java when checkAndCleanPatch runs on an object whose managed type overrides
		/// it. jnienv is the JNI environment and native__this is the Java instance.
		/// </summary>
		static void n_CheckAndCleanPatch (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the handle belongs to the calling Java frame, so the existing managed
			// peer is looked up, or a wrapper is created, without taking over or freeing that
			// reference.
			global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch here is what lets a managed override run. If the override calls the
			// base method, the call goes back out to the Java implementation.
			__this.CheckAndCleanPatch ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onLoadException, filled on first request by the handler below.
		/// </summary>
		static Delegate cb_onLoadException_Ljava_lang_Throwable_I;
#pragma warning disable 0169
		static Delegate GetOnLoadException_Ljava_lang_Throwable_IHandler ()
		{
			// The n_ method is wrapped with JNINativeWrapper.CreateDelegate rather than handed
			// over raw, so the runtime's exception handling surrounds the managed code that Java
			// calls into.
			if (cb_onLoadException_Ljava_lang_Throwable_I == null)
				cb_onLoadException_Ljava_lang_Throwable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnLoadException_Ljava_lang_Throwable_I);
			return cb_onLoadException_Ljava_lang_Throwable_I;
		}

		/// <summary>
		/// Parameter order must follow the descriptor (Ljava/lang/Throwable;I)V: the Throwable
		/// handle first, then the int. Swapping them would misread the arguments.
		/// </summary>
		static void n_OnLoadException_Ljava_lang_Throwable_I (IntPtr jnienv, IntPtr native__this, IntPtr native_e, int errorCode)
		{
			global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Throwable arrives from Java as a zero handle and maps to a null managed
			// reference. The reference stays owned by the Java caller.
			global::Java.Lang.Throwable e = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadException (e, errorCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onLoadFileMd5Mismatch, created on first use.
		/// </summary>
		static Delegate cb_onLoadFileMd5Mismatch_Ljava_io_File_I;
#pragma warning disable 0169
		static Delegate GetOnLoadFileMd5Mismatch_Ljava_io_File_IHandler ()
		{
			if (cb_onLoadFileMd5Mismatch_Ljava_io_File_I == null)
				cb_onLoadFileMd5Mismatch_Ljava_io_File_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnLoadFileMd5Mismatch_Ljava_io_File_I);
			return cb_onLoadFileMd5Mismatch_Ljava_io_File_I;
		}

		/// <summary>
		/// Marshals a File handle and an int fileType, matching (Ljava/io/File;I)V, then forwards
		/// both to the virtual method unchanged.
		/// </summary>
		static void n_OnLoadFileMd5Mismatch_Ljava_io_File_I (IntPtr jnienv, IntPtr native__this, IntPtr native_file, int fileType)
		{
			global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File file = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_file, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadFileMd5Mismatch (file, fileType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onLoadFileNotFound, whose marshal type ends in Z because of the
		/// boolean argument.
		/// </summary>
		static Delegate cb_onLoadFileNotFound_Ljava_io_File_IZ;
#pragma warning disable 0169
		static Delegate GetOnLoadFileNotFound_Ljava_io_File_IZHandler ()
		{
			if (cb_onLoadFileNotFound_Ljava_io_File_IZ == null)
				cb_onLoadFileNotFound_Ljava_io_File_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIZ_V) n_OnLoadFileNotFound_Ljava_io_File_IZ);
			return cb_onLoadFileNotFound_Ljava_io_File_IZ;
		}

		/// <summary>
		/// The Java boolean arrives directly as a managed bool. Only the File needs a handle
		/// lookup.
		/// </summary>
		static void n_OnLoadFileNotFound_Ljava_io_File_IZ (IntPtr jnienv, IntPtr native__this, IntPtr native_file, int fileType, bool isDirectory)
		{
			global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File file = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_file, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadFileNotFound (file, fileType, isDirectory);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onLoadInterpret, created on first use.
		/// </summary>
		static Delegate cb_onLoadInterpret_ILjava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetOnLoadInterpret_ILjava_lang_Throwable_Handler ()
		{
			if (cb_onLoadInterpret_ILjava_lang_Throwable_ == null)
				cb_onLoadInterpret_ILjava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnLoadInterpret_ILjava_lang_Throwable_);
			return cb_onLoadInterpret_ILjava_lang_Throwable_;
		}

		/// <summary>
		/// Here the int comes before the Throwable, so the marshal type is PPIL rather than the
		/// PPLI used by the other int-plus-object callbacks.
		/// </summary>
		static void n_OnLoadInterpret_ILjava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, int type, IntPtr native_e)
		{
			global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable e = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadInterpret (type, e);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onLoadPackageCheckFail, created on first use.
		/// </summary>
		static Delegate cb_onLoadPackageCheckFail_Ljava_io_File_I;
#pragma warning disable 0169
		static Delegate GetOnLoadPackageCheckFail_Ljava_io_File_IHandler ()
		{
			if (cb_onLoadPackageCheckFail_Ljava_io_File_I == null)
				cb_onLoadPackageCheckFail_Ljava_io_File_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnLoadPackageCheckFail_Ljava_io_File_I);
			return cb_onLoadPackageCheckFail_Ljava_io_File_I;
		}

		/// <summary>
		/// Same shape as the MD5 mismatch callback: a File handle and an int code, both passed
		/// through unchanged.
		/// </summary>
		static void n_OnLoadPackageCheckFail_Ljava_io_File_I (IntPtr jnienv, IntPtr native__this, IntPtr native_patchFile, int errorCode)
		{
			global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File patchFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_patchFile, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadPackageCheckFail (patchFile, errorCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onLoadPatchInfoCorrupted, which takes three object handles.
		/// </summary>
		static Delegate cb_onLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_;
#pragma warning disable 0169
		static Delegate GetOnLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Handler ()
		{
			if (cb_onLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_ == null)
				cb_onLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_);
			return cb_onLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_;
		}

		/// <summary>
		/// Receives two Java strings and a File, all as handles owned by the Java caller.
		/// </summary>
		static void n_OnLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oldVersion, IntPtr native_newVersion, IntPtr native_patchInfoFile)
		{
			global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetString copies the Java string into a managed string. DoNotTransfer leaves
			// the Java reference for the caller to release.
			string oldVersion = Android.Runtime.JNIEnv.GetString (native_oldVersion, JniHandleOwnership.DoNotTransfer);
			string newVersion = Android.Runtime.JNIEnv.GetString (native_newVersion, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File patchInfoFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_patchInfoFile, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadPatchInfoCorrupted (oldVersion, newVersion, patchInfoFile);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onLoadPatchListenerReceiveFail, created on first use.
		/// </summary>
		static Delegate cb_onLoadPatchListenerReceiveFail_Ljava_io_File_I;
#pragma warning disable 0169
		static Delegate GetOnLoadPatchListenerReceiveFail_Ljava_io_File_IHandler ()
		{
			if (cb_onLoadPatchListenerReceiveFail_Ljava_io_File_I == null)
				cb_onLoadPatchListenerReceiveFail_Ljava_io_File_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnLoadPatchListenerReceiveFail_Ljava_io_File_I);
			return cb_onLoadPatchListenerReceiveFail_Ljava_io_File_I;
		}

		/// <summary>
		/// A File handle plus an int errorCode, resolved and forwarded like the other File
		/// callbacks.
		/// </summary>
		static void n_OnLoadPatchListenerReceiveFail_Ljava_io_File_I (IntPtr jnienv, IntPtr native__this, IntPtr native_patchFile, int errorCode)
		{
			global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File patchFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_patchFile, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadPatchListenerReceiveFail (patchFile, errorCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onLoadPatchVersionChanged, the widest callback with four object
		/// handles.
		/// </summary>
		static Delegate cb_onLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_Handler ()
		{
			if (cb_onLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_ == null)
				cb_onLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_OnLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_);
			return cb_onLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_;
		}

		/// <summary>
		/// Three strings and one File arrive in descriptor order: oldVersion, newVersion, the
		/// directory File, then currentPatchName.
		/// </summary>
		static void n_OnLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oldVersion, IntPtr native_newVersion, IntPtr native_patchDirectoryFile, IntPtr native_currentPatchName)
		{
			global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string oldVersion = Android.Runtime.JNIEnv.GetString (native_oldVersion, JniHandleOwnership.DoNotTransfer);
			string newVersion = Android.Runtime.JNIEnv.GetString (native_newVersion, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File patchDirectoryFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_patchDirectoryFile, JniHandleOwnership.DoNotTransfer);
			// The fourth argument is a string again, so it is copied with GetString rather than
			// wrapped with GetObject.
			string currentPatchName = Android.Runtime.JNIEnv.GetString (native_currentPatchName, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadPatchVersionChanged (oldVersion, newVersion, patchDirectoryFile, currentPatchName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onLoadResult, whose marshal type ends in J for the long cost.
		/// </summary>
		static Delegate cb_onLoadResult_Ljava_io_File_IJ;
#pragma warning disable 0169
		static Delegate GetOnLoadResult_Ljava_io_File_IJHandler ()
		{
			if (cb_onLoadResult_Ljava_io_File_IJ == null)
				cb_onLoadResult_Ljava_io_File_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJ_V) n_OnLoadResult_Ljava_io_File_IJ);
			return cb_onLoadResult_Ljava_io_File_IJ;
		}

		/// <summary>
		/// The long cost and the int loadCode arrive as plain values. Only patchDirectory needs a
		/// handle lookup.
		/// </summary>
		static void n_OnLoadResult_Ljava_io_File_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_patchDirectory, int loadCode, long cost)
		{
			global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File patchDirectory = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_patchDirectory, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadResult (patchDirectory, loadCode, cost);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for retryPatch. Its marshal type returns Z because the method returns a
		/// boolean.
		/// </summary>
		static Delegate cb_retryPatch;
#pragma warning disable 0169
		static Delegate GetRetryPatchHandler ()
		{
			if (cb_retryPatch == null)
				cb_retryPatch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_RetryPatch);
			return cb_retryPatch;
		}

		/// <summary>
		/// The only callback here with a result: the managed bool from RetryPatch is returned to
		/// the Java caller.
		/// </summary>
		static bool n_RetryPatch (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RetryPatch ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/class[@name='DefaultLoadReporter']/field[@name='context']"
		[Register ("context")]
		protected global::Android.Content.Context Context {
			// Reads the Java instance field named context with the descriptor
			// Landroid/content/Context;.
			get {
				// GetObjectValue returns a new local reference. TransferLocalRef gives that
				// reference to the returned wrapper so it is released there, not leaked.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context>(_members.InstanceFields.GetObjectValue("context.Landroid/content/Context;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the Java field through a temporary local reference.
			set {
				// ToLocalJniHandle makes a local reference for the value. That reference is owned
				// by this setter until it is deleted below.
				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
				try {
					// The field stores its own reference to the object, so the local one is no
					// longer needed once SetValue returns.
					_members.InstanceFields.SetValue("context.Landroid/content/Context;", this, new JniObjectReference (native_value));
				} finally {
					// Deleted in finally so the local reference is freed even if SetValue throws.
					// Local references are a limited per-thread resource.
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		/// <summary>
		/// Handle of the Java class, taken from _members. The new modifier hides the inherited
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base Java.Lang.Object machinery this class's member table, so inherited
			// operations resolve against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Java class handle used by the base type as the boundary class for calls on this
			// instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed type paired with that boundary class. When the runtime type of this is a
			// subclass, calls through _members bind to this class's Java method instead of
			// dispatching back into the managed override.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One table per class, shared by every instance. It caches the Java class and each method
		/// and field ID after the first lookup, so the name and descriptor strings used with it
		/// must match the Java side exactly.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/tinker/lib/reporter/DefaultLoadReporter", typeof (DefaultLoadReporter));

		/// <summary>
		/// Used when wrapping an existing Java object, for example by GetObject in the n_
		/// callbacks. transfer decides whether this wrapper takes over the given reference.
		/// </summary>
		protected DefaultLoadReporter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/class[@name='DefaultLoadReporter']/constructor[@name='DefaultLoadReporter' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DefaultLoadReporter (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the Java object already exists and this constructor is
			// running to attach its managed peer, so creating a second Java object must be
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot for the constructor's single argument. A null context is passed as a
				// zero handle, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Passing GetType() means a managed subclass gets an instance of its own Java
				// class rather than this base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// The handle is attached before the Java constructor runs, so callbacks made
				// during construction can already find this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same descriptor and arguments used to start
				// the instance.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps context reachable until the Java call is done, so its handle cannot be
				// released by finalization while it is still in use.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/class[@name='DefaultLoadReporter']/method[@name='checkAndCleanPatch' and count(parameter)=0]"
		[Register ("checkAndCleanPatch", "()V", "GetCheckAndCleanPatchHandler")]
		public virtual unsafe void CheckAndCleanPatch ()
		{
			// No arguments, so null is passed for the argument array. Lookup uses the key
			// checkAndCleanPatch.()V.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("checkAndCleanPatch.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/class[@name='DefaultLoadReporter']/method[@name='onLoadException' and count(parameter)=2 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='int']]"
		[Register ("onLoadException", "(Ljava/lang/Throwable;I)V", "GetOnLoadException_Ljava_lang_Throwable_IHandler")]
		public virtual unsafe void OnLoadException (global::Java.Lang.Throwable e, int errorCode)
		{
			try {
				// The stack array is sized to the parameter count, and slots are filled in
				// descriptor order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				__args [1] = new JniArgumentValue (errorCode);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onLoadException.(Ljava/lang/Throwable;I)V", this, __args);
			} finally {
				// KeepAlive holds the managed Throwable alive until the JNI call returns, because
				// only its raw handle was placed in the argument array.
				GC.KeepAlive (e);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/class[@name='DefaultLoadReporter']/method[@name='onLoadFileMd5Mismatch' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='int']]"
		[Register ("onLoadFileMd5Mismatch", "(Ljava/io/File;I)V", "GetOnLoadFileMd5Mismatch_Ljava_io_File_IHandler")]
		public virtual unsafe void OnLoadFileMd5Mismatch (global::Java.IO.File file, int fileType)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				__args [1] = new JniArgumentValue (fileType);
				// Invokes onLoadFileMd5Mismatch on the Java peer, or, for a managed subclass, the
				// Java implementation of this class (see ThresholdType).
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onLoadFileMd5Mismatch.(Ljava/io/File;I)V", this, __args);
			} finally {
				GC.KeepAlive (file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/class[@name='DefaultLoadReporter']/method[@name='onLoadFileNotFound' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("onLoadFileNotFound", "(Ljava/io/File;IZ)V", "GetOnLoadFileNotFound_Ljava_io_File_IZHandler")]
		public virtual unsafe void OnLoadFileNotFound (global::Java.IO.File file, int fileType, bool isDirectory)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				__args [1] = new JniArgumentValue (fileType);
				// The bool is stored directly as a JNI boolean. Only the File keeps a managed
				// object that needs KeepAlive.
				__args [2] = new JniArgumentValue (isDirectory);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onLoadFileNotFound.(Ljava/io/File;IZ)V", this, __args);
			} finally {
				GC.KeepAlive (file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/class[@name='DefaultLoadReporter']/method[@name='onLoadInterpret' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("onLoadInterpret", "(ILjava/lang/Throwable;)V", "GetOnLoadInterpret_ILjava_lang_Throwable_Handler")]
		public virtual unsafe void OnLoadInterpret (int type, global::Java.Lang.Throwable e)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (type);
				// The int goes in slot 0 and the Throwable in slot 1, mirroring
				// (ILjava/lang/Throwable;)V.
				__args [1] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onLoadInterpret.(ILjava/lang/Throwable;)V", this, __args);
			} finally {
				GC.KeepAlive (e);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/class[@name='DefaultLoadReporter']/method[@name='onLoadPackageCheckFail' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='int']]"
		[Register ("onLoadPackageCheckFail", "(Ljava/io/File;I)V", "GetOnLoadPackageCheckFail_Ljava_io_File_IHandler")]
		public virtual unsafe void OnLoadPackageCheckFail (global::Java.IO.File patchFile, int errorCode)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
				__args [1] = new JniArgumentValue (errorCode);
				// A null patchFile is sent as a zero handle. The Java method then receives null.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onLoadPackageCheckFail.(Ljava/io/File;I)V", this, __args);
			} finally {
				GC.KeepAlive (patchFile);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/class[@name='DefaultLoadReporter']/method[@name='onLoadPatchInfoCorrupted' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.io.File']]"
		[Register ("onLoadPatchInfoCorrupted", "(Ljava/lang/String;Ljava/lang/String;Ljava/io/File;)V", "GetOnLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Handler")]
		public virtual unsafe void OnLoadPatchInfoCorrupted (string oldVersion, string newVersion, global::Java.IO.File patchInfoFile)
		{
			// Managed strings must become Java strings before the call. Each NewString result is a
			// local reference that this method owns.
			IntPtr native_oldVersion = JNIEnv.NewString (oldVersion);
			IntPtr native_newVersion = JNIEnv.NewString (newVersion);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_oldVersion);
				__args [1] = new JniArgumentValue (native_newVersion);
				__args [2] = new JniArgumentValue ((patchInfoFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchInfoFile).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onLoadPatchInfoCorrupted.(Ljava/lang/String;Ljava/lang/String;Ljava/io/File;)V", this, __args);
			} finally {
				// The string references are deleted in finally, so they are freed on both normal
				// return and exception. The File needs only KeepAlive because its reference
				// belongs to its wrapper.
				JNIEnv.DeleteLocalRef (native_oldVersion);
				JNIEnv.DeleteLocalRef (native_newVersion);
				GC.KeepAlive (patchInfoFile);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/class[@name='DefaultLoadReporter']/method[@name='onLoadPatchListenerReceiveFail' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='int']]"
		[Register ("onLoadPatchListenerReceiveFail", "(Ljava/io/File;I)V", "GetOnLoadPatchListenerReceiveFail_Ljava_io_File_IHandler")]
		public virtual unsafe void OnLoadPatchListenerReceiveFail (global::Java.IO.File patchFile, int errorCode)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
				__args [1] = new JniArgumentValue (errorCode);
				// Same pattern as OnLoadPackageCheckFail: a File handle and an int code sent to
				// the Java method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onLoadPatchListenerReceiveFail.(Ljava/io/File;I)V", this, __args);
			} finally {
				GC.KeepAlive (patchFile);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/class[@name='DefaultLoadReporter']/method[@name='onLoadPatchVersionChanged' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.io.File'] and parameter[4][@type='java.lang.String']]"
		[Register ("onLoadPatchVersionChanged", "(Ljava/lang/String;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;)V", "GetOnLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_Handler")]
		public virtual unsafe void OnLoadPatchVersionChanged (string oldVersion, string newVersion, global::Java.IO.File patchDirectoryFile, string currentPatchName)
		{
			IntPtr native_oldVersion = JNIEnv.NewString (oldVersion);
			IntPtr native_newVersion = JNIEnv.NewString (newVersion);
			// Three Java strings are created for this call, one per string parameter. All three
			// are freed in the finally block below.
			IntPtr native_currentPatchName = JNIEnv.NewString (currentPatchName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_oldVersion);
				__args [1] = new JniArgumentValue (native_newVersion);
				__args [2] = new JniArgumentValue ((patchDirectoryFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchDirectoryFile).Handle);
				__args [3] = new JniArgumentValue (native_currentPatchName);
				// Slot order follows the descriptor: the two versions, the directory File, then
				// currentPatchName.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onLoadPatchVersionChanged.(Ljava/lang/String;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_oldVersion);
				JNIEnv.DeleteLocalRef (native_newVersion);
				// Every reference made by NewString above is deleted here. Dropping one would
				// leave a local reference behind on each call.
				JNIEnv.DeleteLocalRef (native_currentPatchName);
				GC.KeepAlive (patchDirectoryFile);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/class[@name='DefaultLoadReporter']/method[@name='onLoadResult' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("onLoadResult", "(Ljava/io/File;IJ)V", "GetOnLoadResult_Ljava_io_File_IJHandler")]
		public virtual unsafe void OnLoadResult (global::Java.IO.File patchDirectory, int loadCode, long cost)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((patchDirectory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchDirectory).Handle);
				__args [1] = new JniArgumentValue (loadCode);
				// cost is stored as a 64-bit JNI long, matching the J in (Ljava/io/File;IJ)V.
				__args [2] = new JniArgumentValue (cost);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onLoadResult.(Ljava/io/File;IJ)V", this, __args);
			} finally {
				GC.KeepAlive (patchDirectory);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/class[@name='DefaultLoadReporter']/method[@name='retryPatch' and count(parameter)=0]"
		[Register ("retryPatch", "()Z", "GetRetryPatchHandler")]
		public virtual unsafe bool RetryPatch ()
		{
			// Uses the boolean invoke variant so the Java result comes back as a managed bool. No
			// arguments are passed.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("retryPatch.()Z", this, null);
		}

	}
}

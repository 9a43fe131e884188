/*
 * Wraps a Java object that implements the LoadReporter interface so managed code can call its
 * methods through JNI. Each interface method has a matching static n_ callback and a lazily built
 * delegate, which let Java invoke a managed ILoadReporter implementation. Each outgoing call uses
 * the instance's global class reference, captured in the constructor, to look up its Java method
 * ID once and cache it per instance. The arguments are packed into a stack-allocated JValue array.
 * Calls depend on that class reference, so they must come after construction and before Dispose,
 * which releases it and sets it to zero.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Tinker.Lib.Reporter {
	using Object = Java.Lang.Object;

	/// <summary>
	/// Binds this type to the Java interface name. DoNotGenerateAcw stops an Android callable
	/// wrapper from being generated, because this type only wraps objects that already exist in
	/// Java.
	/// </summary>
	[global::Android.Runtime.Register("com/tencent/tinker/lib/reporter/LoadReporter", DoNotGenerateAcw = true)]
	internal class ILoadReporterInvoker : Object, ILoadReporter {
		/// <summary>
		/// A peer-member table keyed by the Java type name and shared by every instance. It
		/// supplies both the interface's class reference and the managed peer type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/reporter/LoadReporter", typeof (ILoadReporterInvoker));

		/// <summary>
		/// The handle of the interface class itself, not of any implementing class. Validate uses
		/// it only for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared table so base-class JNI helpers resolve members against
			// LoadReporter.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the base class the per-instance runtime class of the wrapped object, not the
			// interface class from _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type the peer table was built for, which is ILoadReporterInvoker.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global reference to the concrete Java class of the wrapped object. The constructor
		/// sets it and Dispose releases it. Every GetMethodID lookup below uses it, so method IDs
		/// resolve against the implementing class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the inherited static with one that resolves the handle to an ILoadReporter peer.
		/// Ownership follows transfer.
		/// </summary>
		public static new ILoadReporter GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return Object.GetObject<ILoadReporter> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle of the wrong Java type throws
		/// InvalidCastException before any wrapping happens. A valid handle is returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The message names the object's actual Java class, found from the handle, and the
			// expected interface name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.tencent.tinker.lib.reporter.LoadReporter"));
			return handle;
		}

		/// <summary>
		/// The global reference is deleted only when non-zero and is then zeroed, so a second
		/// Dispose does not delete it twice. Base disposal runs last, after the class reference is
		/// gone.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate checks the handle before base takes ownership according to transfer, and only
		/// then is the class reference captured.
		/// </summary>
		public ILoadReporterInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference so it outlives that frame, and the local
			// one is freed at once.
			IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// A static delegate cache shared by all instances. It stays null until the handler getter
		/// is first asked for it.
		/// </summary>
		static Delegate cb_onLoadException_Ljava_lang_Throwable_I;

		/// <summary>
		/// Wraps n_OnLoadException_Ljava_lang_Throwable_I with JNINativeWrapper.CreateDelegate on
		/// first use and returns the cached delegate on later calls.
		/// </summary>
		static Delegate GetOnLoadException_Ljava_lang_Throwable_IHandler ()
		{
			if (cb_onLoadException_Ljava_lang_Throwable_I == null)
				cb_onLoadException_Ljava_lang_Throwable_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLI_V (n_OnLoadException_Ljava_lang_Throwable_I));
			return cb_onLoadException_Ljava_lang_Throwable_I;
		}

		/// <summary>
		/// The Java-to-managed direction. The receiver and the Throwable are resolved with
		/// DoNotTransfer, so the JNI references stay owned by the caller, and the call is forwarded
		/// to the managed implementation.
		/// </summary>
		static void n_OnLoadException_Ljava_lang_Throwable_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			ILoadReporter __this = Object.GetObject<ILoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable throwable = Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadException (throwable, p1);
		}

		/// <summary>
		/// A per-instance cache of the Java method ID. It is IntPtr.Zero until the first call looks
		/// it up.
		/// </summary>
		IntPtr id_onLoadException_Ljava_lang_Throwable_I;
		/// <summary>
		/// Managed-to-Java direction. A null Throwable is sent as a null reference (IntPtr.Zero)
		/// rather than being dereferenced.
		/// </summary>
		public unsafe void OnLoadException (global::Java.Lang.Throwable p0, int p1)
		{
			if (id_onLoadException_Ljava_lang_Throwable_I == IntPtr.Zero)
				id_onLoadException_Ljava_lang_Throwable_I = JNIEnv.GetMethodID (class_ref, "onLoadException", "(Ljava/lang/Throwable;I)V");
			// The array length must equal the parameter count in the JNI signature; here it is
			// two, a Throwable and an int.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((Object) p0).Handle);
			__args [1] = new JValue (p1);
			// Dispatches virtually on the wrapped object's handle, so any override in the Java
			// implementation runs.
			JNIEnv.CallVoidMethod (((Object) this).Handle, id_onLoadException_Ljava_lang_Throwable_I, __args);
		}

		/// <summary>
		/// A delegate cache for the Java-to-managed MD5-mismatch callback, filled on the first
		/// handler request.
		/// </summary>
		static Delegate cb_onLoadFileMd5Mismatch_Ljava_io_File_I;

		static Delegate GetOnLoadFileMd5Mismatch_Ljava_io_File_IHandler ()
		{
			if (cb_onLoadFileMd5Mismatch_Ljava_io_File_I == null)
				cb_onLoadFileMd5Mismatch_Ljava_io_File_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLI_V (n_OnLoadFileMd5Mismatch_Ljava_io_File_I));
			return cb_onLoadFileMd5Mismatch_Ljava_io_File_I;
		}

		/// <summary>
		/// Resolves the File peer without taking ownership of its reference and passes the int
		/// through unchanged.
		/// </summary>
		static void n_OnLoadFileMd5Mismatch_Ljava_io_File_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			ILoadReporter __this = Object.GetObject<ILoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File file = Object.GetObject<global::Java.IO.File> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadFileMd5Mismatch (file, p1);
		}

		IntPtr id_onLoadFileMd5Mismatch_Ljava_io_File_I;
		/// <summary>
		/// Same pattern as OnLoadException, with a File in slot 0; a null File becomes a null
		/// reference.
		/// </summary>
		public unsafe void OnLoadFileMd5Mismatch (global::Java.IO.File p0, int p1)
		{
			if (id_onLoadFileMd5Mismatch_Ljava_io_File_I == IntPtr.Zero)
				id_onLoadFileMd5Mismatch_Ljava_io_File_I = JNIEnv.GetMethodID (class_ref, "onLoadFileMd5Mismatch", "(Ljava/io/File;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((Object) p0).Handle);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((Object) this).Handle, id_onLoadFileMd5Mismatch_Ljava_io_File_I, __args);
		}

		static Delegate cb_onLoadFileNotFound_Ljava_io_File_IZ;

		static Delegate GetOnLoadFileNotFound_Ljava_io_File_IZHandler ()
		{
			if (cb_onLoadFileNotFound_Ljava_io_File_IZ == null)
				cb_onLoadFileNotFound_Ljava_io_File_IZ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLIZ_V (n_OnLoadFileNotFound_Ljava_io_File_IZ));
			return cb_onLoadFileNotFound_Ljava_io_File_IZ;
		}

		/// <summary>
		/// The extra bool parameter matches the Z at the end of the JNI signature and is forwarded
		/// as is.
		/// </summary>
		static void n_OnLoadFileNotFound_Ljava_io_File_IZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, bool p2)
		{
			ILoadReporter __this = Object.GetObject<ILoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File file = Object.GetObject<global::Java.IO.File> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadFileNotFound (file, p1, p2);
		}

		IntPtr id_onLoadFileNotFound_Ljava_io_File_IZ;
		/// <summary>
		/// Three slots: the File handle, the int and the bool. The JNI signature
		/// "(Ljava/io/File;IZ)V" fixes that order.
		/// </summary>
		public unsafe void OnLoadFileNotFound (global::Java.IO.File p0, int p1, bool p2)
		{
			if (id_onLoadFileNotFound_Ljava_io_File_IZ == IntPtr.Zero)
				id_onLoadFileNotFound_Ljava_io_File_IZ = JNIEnv.GetMethodID (class_ref, "onLoadFileNotFound", "(Ljava/io/File;IZ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (((Object) this).Handle, id_onLoadFileNotFound_Ljava_io_File_IZ, __args);
		}

		static Delegate cb_onLoadInterpret_ILjava_lang_Throwable_;

		static Delegate GetOnLoadInterpret_ILjava_lang_Throwable_Handler ()
		{
			if (cb_onLoadInterpret_ILjava_lang_Throwable_ == null)
				cb_onLoadInterpret_ILjava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPIL_V (n_OnLoadInterpret_ILjava_lang_Throwable_));
			return cb_onLoadInterpret_ILjava_lang_Throwable_;
		}

		/// <summary>
		/// Here the int comes before the object, so native_p1 rather than native_p0 carries the
		/// Throwable handle.
		/// </summary>
		static void n_OnLoadInterpret_ILjava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			ILoadReporter __this = Object.GetObject<ILoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable throwable = Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadInterpret (p0, throwable);
		}

		IntPtr id_onLoadInterpret_ILjava_lang_Throwable_;
		/// <summary>
		/// The argument order is int then Throwable, mirroring "(ILjava/lang/Throwable;)V".
		/// Swapping the slots would pass the values as the wrong types to Java.
		/// </summary>
		public unsafe void OnLoadInterpret (int p0, global::Java.Lang.Throwable p1)
		{
			if (id_onLoadInterpret_ILjava_lang_Throwable_ == IntPtr.Zero)
				id_onLoadInterpret_ILjava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onLoadInterpret", "(ILjava/lang/Throwable;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((Object) p1).Handle);
			JNIEnv.CallVoidMethod (((Object) this).Handle, id_onLoadInterpret_ILjava_lang_Throwable_, __args);
		}

		static Delegate cb_onLoadPackageCheckFail_Ljava_io_File_I;

		static Delegate GetOnLoadPackageCheckFail_Ljava_io_File_IHandler ()
		{
			if (cb_onLoadPackageCheckFail_Ljava_io_File_I == null)
				cb_onLoadPackageCheckFail_Ljava_io_File_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLI_V (n_OnLoadPackageCheckFail_Ljava_io_File_I));
			return cb_onLoadPackageCheckFail_Ljava_io_File_I;
		}

		/// <summary>
		/// Forwards the File and the int from Java to the managed package-check-failure handler.
		/// </summary>
		static void n_OnLoadPackageCheckFail_Ljava_io_File_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			ILoadReporter __this = Object.GetObject<ILoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File file = Object.GetObject<global::Java.IO.File> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadPackageCheckFail (file, p1);
		}

		IntPtr id_onLoadPackageCheckFail_Ljava_io_File_I;
		/// <summary>
		/// Packs a nullable File handle and an int and calls onLoadPackageCheckFail on the wrapped
		/// object.
		/// </summary>
		public unsafe void OnLoadPackageCheckFail (global::Java.IO.File p0, int p1)
		{
			if (id_onLoadPackageCheckFail_Ljava_io_File_I == IntPtr.Zero)
				id_onLoadPackageCheckFail_Ljava_io_File_I = JNIEnv.GetMethodID (class_ref, "onLoadPackageCheckFail", "(Ljava/io/File;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((Object) p0).Handle);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((Object) this).Handle, id_onLoadPackageCheckFail_Ljava_io_File_I, __args);
		}

		static Delegate cb_onLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_;

		static Delegate GetOnLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Handler ()
		{
			if (cb_onLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_ == null)
				cb_onLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLLL_V (n_OnLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_));
			return cb_onLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_;
		}

		/// <summary>
		/// Both Java strings become managed strings through JNIEnv.GetString, and the File becomes
		/// a peer. None of the three references is taken over.
		/// </summary>
		static void n_OnLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			ILoadReporter __this = Object.GetObject<ILoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string oldVersion = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string newVersion = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File file = Object.GetObject<global::Java.IO.File> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadPatchInfoCorrupted (oldVersion, newVersion, file);
		}

		IntPtr id_onLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_;
		public unsafe void OnLoadPatchInfoCorrupted (string p0, string p1, global::Java.IO.File p2)
		{
			if (id_onLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_ == IntPtr.Zero)
				id_onLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_ = JNIEnv.GetMethodID (class_ref, "onLoadPatchInfoCorrupted", "(Ljava/lang/String;Ljava/lang/String;Ljava/io/File;)V");
			// Managed strings have no JNI handle of their own, so each is turned into a new Java
			// string local reference before the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((Object) p2).Handle);
			JNIEnv.CallVoidMethod (((Object) this).Handle, id_onLoadPatchInfoCorrupted_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_, __args);
			// These local references were created by this method, so it frees them after the call;
			// the File handle belongs to its peer and is left alone.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_onLoadPatchListenerReceiveFail_Ljava_io_File_I;

		static Delegate GetOnLoadPatchListenerReceiveFail_Ljava_io_File_IHandler ()
		{
			if (cb_onLoadPatchListenerReceiveFail_Ljava_io_File_I == null)
				cb_onLoadPatchListenerReceiveFail_Ljava_io_File_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLI_V (n_OnLoadPatchListenerReceiveFail_Ljava_io_File_I));
			return cb_onLoadPatchListenerReceiveFail_Ljava_io_File_I;
		}

		/// <summary>
		/// Forwards the File and the int from Java to the managed patch-listener failure handler.
		/// </summary>
		static void n_OnLoadPatchListenerReceiveFail_Ljava_io_File_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			ILoadReporter __this = Object.GetObject<ILoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File file = Object.GetObject<global::Java.IO.File> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadPatchListenerReceiveFail (file, p1);
		}

		IntPtr id_onLoadPatchListenerReceiveFail_Ljava_io_File_I;
		/// <summary>
		/// Packs a nullable File handle and an int and calls onLoadPatchListenerReceiveFail on the
		/// wrapped object.
		/// </summary>
		public unsafe void OnLoadPatchListenerReceiveFail (global::Java.IO.File p0, int p1)
		{
			if (id_onLoadPatchListenerReceiveFail_Ljava_io_File_I == IntPtr.Zero)
				id_onLoadPatchListenerReceiveFail_Ljava_io_File_I = JNIEnv.GetMethodID (class_ref, "onLoadPatchListenerReceiveFail", "(Ljava/io/File;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((Object) p0).Handle);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((Object) this).Handle, id_onLoadPatchListenerReceiveFail_Ljava_io_File_I, __args);
		}

		static Delegate cb_onLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_;

		static Delegate GetOnLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_Handler ()
		{
			if (cb_onLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_ == null)
				cb_onLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLLLL_V (n_OnLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_));
			return cb_onLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_;
		}

		/// <summary>
		/// Four reference arguments: three are strings converted to managed strings and the third
		/// is a File peer. All of them are read without taking ownership.
		/// </summary>
		static void n_OnLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			ILoadReporter __this = Object.GetObject<ILoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string oldVersion = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string newVersion = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File file = Object.GetObject<global::Java.IO.File> (native_p2, JniHandleOwnership.DoNotTransfer);
			string processName = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadPatchVersionChanged (oldVersion, newVersion, file, processName);
		}

		IntPtr id_onLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_;
		public unsafe void OnLoadPatchVersionChanged (string p0, string p1, global::Java.IO.File p2, string p3)
		{
			if (id_onLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_ == IntPtr.Zero)
				id_onLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onLoadPatchVersionChanged", "(Ljava/lang/String;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;)V");
			// Only the three string parameters need new local references; p2 is a File and uses
			// its existing handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((Object) p2).Handle);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (((Object) this).Handle, id_onLoadPatchVersionChanged_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_, __args);
			// The method frees the three string local references it created after the Java call
			// returns.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		static Delegate cb_onLoadResult_Ljava_io_File_IJ;

		static Delegate GetOnLoadResult_Ljava_io_File_IJHandler ()
		{
			if (cb_onLoadResult_Ljava_io_File_IJ == null)
				cb_onLoadResult_Ljava_io_File_IJ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLIJ_V (n_OnLoadResult_Ljava_io_File_IJ));
			return cb_onLoadResult_Ljava_io_File_IJ;
		}

		/// <summary>
		/// The long parameter maps to the J in the JNI signature and is forwarded unchanged.
		/// </summary>
		static void n_OnLoadResult_Ljava_io_File_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
		{
			ILoadReporter __this = Object.GetObject<ILoadReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File file = Object.GetObject<global::Java.IO.File> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLoadResult (file, p1, p2);
		}

		IntPtr id_onLoadResult_Ljava_io_File_IJ;
		/// <summary>
		/// JValue has a 64-bit constructor for the long, which fills the J slot in
		/// "(Ljava/io/File;IJ)V".
		/// </summary>
		public unsafe void OnLoadResult (global::Java.IO.File p0, int p1, long p2)
		{
			if (id_onLoadResult_Ljava_io_File_IJ == IntPtr.Zero)
				id_onLoadResult_Ljava_io_File_IJ = JNIEnv.GetMethodID (class_ref, "onLoadResult", "(Ljava/io/File;IJ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (((Object) this).Handle, id_onLoadResult_Ljava_io_File_IJ, __args);
		}
	}
}

/*
 * Exposes a Java class and its nested builder to C#, with the public properties and methods
 * forwarding to the Java member of the same JNI name and signature through a static _members table
 * that resolves and caches method ids from "name.signature" keys. Object arguments go to Java as
 * raw handles, and GC.KeepAlive holds their wrappers until the call returns. Object results come
 * back as local references that GetObject takes over and turns into wrappers. For overridable
 * members, a cached delegate and an n_ method form the reverse path, so that a call made from Java
 * reaches a managed override. The builder's setters return a builder and Build yields the main
 * wrapper, while With and Create are static entry points on the main class.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Lib.Tinker {
	/// <summary>
	/// Binds this type to the Java class named here. DoNotGenerateAcw means no Java wrapper class
	/// is emitted for this exact type, because the named Java class already exists. A managed
	/// subclass still gets its own Java class.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/tinker/Tinker", DoNotGenerateAcw=true)]
	public class Tinker : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base class_ref with this class's JNI class handle. The handle is owned by
		/// _members and lives as long as it does, so callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table makes the inherited Java.Lang.Object members resolve method
		/// ids against this Java class rather than java/lang/Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class the Java class and managed type at
		/// which this binding sits. The actual runtime type is compared against them to choose
		/// between a virtual and a non-virtual Java call. That choice keeps a managed subclass that
		/// calls base from looping back into its own override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is typeof(Tinker), as passed to _members below, so an instance of a managed
		/// subclass reports a different GetType() than this value.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object, for example in GetObject on a
		/// returned handle. With TransferLocalRef, the wrapper takes over and frees the passed
		/// local reference. With DoNotTransfer, it leaves the caller's reference untouched.
		/// </summary>
		protected Tinker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static and shared by all instances. It stays null until the handler below is first
		/// requested and is reused afterwards.
		/// </summary>
		static Delegate cb_getContext;
		/// <summary>
		/// The Register attribute on the Context getter names this method. When a managed
		/// subclass's Java class is registered, the runtime looks the handler up by that name to
		/// obtain the native entry point. JNINativeWrapper wraps n_GetContext so that a managed
		/// exception goes to the runtime's handler instead of unwinding through JNI frames.
		/// </summary>
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContext);
			return cb_getContext;
		}

		/// <summary>
		/// Java calls this with its environment and its own object reference, and that reference
		/// belongs to the JNI frame, hence DoNotTransfer. The property read dispatches to any
		/// managed override. ToLocalJniHandle hands Java a fresh local reference, and a null
		/// Context becomes a zero handle.
		/// </summary>
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}

		/// <summary>
		/// Virtual so that a managed subclass can override it, and the override is what Java
		/// reaches through n_GetContext.
		/// </summary>
		public virtual unsafe global::Android.Content.Context Context {
			[global::Android.Runtime.Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				// The key must match the Java name and JNI signature exactly. The id is looked up
				// on first use and cached, so a mismatch only fails when this getter actually
				// runs.
				const string __id = "getContext.()Landroid/content/Context;";
				// No parameters, so the argument pointer is null. The result is a
				// JniObjectReference holding a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetObject free the local reference after it reuses or
				// creates a wrapper for that Java object. A zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isEnabledForDex;
		/// <summary>
		/// The delegate type names the native shape: PP is the environment plus this, the letters
		/// before the underscore are the arguments, and the letter after it is the return. For
		/// example, _JniMarshal_PP_Z takes no arguments and returns a boolean, while
		/// _JniMarshal_PPLLL_V takes three objects and returns void.
		/// </summary>
		static Delegate GetIsEnabledForDexHandler ()
		{
			if (cb_isEnabledForDex == null)
				cb_isEnabledForDex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledForDex);
			return cb_isEnabledForDex;
		}

		/// <summary>
		/// Returns the managed property's value as a JNI boolean. Java receives whatever a managed
		/// override returns.
		/// </summary>
		static bool n_IsEnabledForDex (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEnabledForDex;
		}

		public virtual unsafe bool IsEnabledForDex {
			[global::Android.Runtime.Register ("isEnabledForDex", "()Z", "GetIsEnabledForDexHandler")]
			get {
				const string __id = "isEnabledForDex.()Z";
				// Primitive results need no reference handling, so the boolean is returned
				// straight from the call with no wrapping step.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_isEnabledForNativeLib;
		static Delegate GetIsEnabledForNativeLibHandler ()
		{
			if (cb_isEnabledForNativeLib == null)
				cb_isEnabledForNativeLib = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledForNativeLib);
			return cb_isEnabledForNativeLib;
		}

		static bool n_IsEnabledForNativeLib (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEnabledForNativeLib;
		}

		/// <summary>
		/// Follows the same getter shape as IsEnabledForDex, but keys a different Java method. Its
		/// handler and cache field are separate, so overriding one flag does not affect the other.
		/// </summary>
		public virtual unsafe bool IsEnabledForNativeLib {
			[global::Android.Runtime.Register ("isEnabledForNativeLib", "()Z", "GetIsEnabledForNativeLibHandler")]
			get {
				const string __id = "isEnabledForNativeLib.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_isEnabledForResource;
		static Delegate GetIsEnabledForResourceHandler ()
		{
			if (cb_isEnabledForResource == null)
				cb_isEnabledForResource = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledForResource);
			return cb_isEnabledForResource;
		}

		static bool n_IsEnabledForResource (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEnabledForResource;
		}

		public virtual unsafe bool IsEnabledForResource {
			[global::Android.Runtime.Register ("isEnabledForResource", "()Z", "GetIsEnabledForResourceHandler")]
			get {
				const string __id = "isEnabledForResource.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Each overridable member has its own cache field, so creating one handler never creates
		/// another.
		/// </summary>
		static Delegate cb_isMainProcess;
		static Delegate GetIsMainProcessHandler ()
		{
			if (cb_isMainProcess == null)
				cb_isMainProcess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMainProcess);
			return cb_isMainProcess;
		}

		static bool n_IsMainProcess (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsMainProcess;
		}

		/// <summary>
		/// The value comes from a fresh Java call on each read and is not stored on the managed
		/// side.
		/// </summary>
		public virtual unsafe bool IsMainProcess {
			[global::Android.Runtime.Register ("isMainProcess", "()Z", "GetIsMainProcessHandler")]
			get {
				const string __id = "isMainProcess.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_isPatchProcess;
		static Delegate GetIsPatchProcessHandler ()
		{
			if (cb_isPatchProcess == null)
				cb_isPatchProcess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPatchProcess);
			return cb_isPatchProcess;
		}

		static bool n_IsPatchProcess (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPatchProcess;
		}

		/// <summary>
		/// Same JNI signature "()Z" as the neighbouring flags. Only the method name in the key
		/// tells them apart.
		/// </summary>
		public virtual unsafe bool IsPatchProcess {
			[global::Android.Runtime.Register ("isPatchProcess", "()Z", "GetIsPatchProcessHandler")]
			get {
				const string __id = "isPatchProcess.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_isTinkerEnabled;
		static Delegate GetIsTinkerEnabledHandler ()
		{
			if (cb_isTinkerEnabled == null)
				cb_isTinkerEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTinkerEnabled);
			return cb_isTinkerEnabled;
		}

		static bool n_IsTinkerEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTinkerEnabled;
		}

		/// <summary>
		/// A managed override of this getter is reached from Java through
		/// GetIsTinkerEnabledHandler, and the base implementation forwards to Java.
		/// </summary>
		public virtual unsafe bool IsTinkerEnabled {
			[global::Android.Runtime.Register ("isTinkerEnabled", "()Z", "GetIsTinkerEnabledHandler")]
			get {
				const string __id = "isTinkerEnabled.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Static, so the connector string is empty and no handler exists: a static Java method
		/// cannot be overridden from managed code. The call goes through StaticMethods with no
		/// instance.
		/// </summary>
		public static unsafe bool IsTinkerInstalled {
			[global::Android.Runtime.Register ("isTinkerInstalled", "()Z", "")]
			get {
				const string __id = "isTinkerInstalled.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}

		static Delegate cb_isTinkerLoadVerify;
		static Delegate GetIsTinkerLoadVerifyHandler ()
		{
			if (cb_isTinkerLoadVerify == null)
				cb_isTinkerLoadVerify = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTinkerLoadVerify);
			return cb_isTinkerLoadVerify;
		}

		static bool n_IsTinkerLoadVerify (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTinkerLoadVerify;
		}

		/// <summary>
		/// Virtual read of a boolean through the same cached-id path as the other flags.
		/// </summary>
		public virtual unsafe bool IsTinkerLoadVerify {
			[global::Android.Runtime.Register ("isTinkerLoadVerify", "()Z", "GetIsTinkerLoadVerifyHandler")]
			get {
				const string __id = "isTinkerLoadVerify.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_getLoadReporter;
		static Delegate GetGetLoadReporterHandler ()
		{
			if (cb_getLoadReporter == null)
				cb_getLoadReporter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLoadReporter);
			return cb_getLoadReporter;
		}

		static IntPtr n_GetLoadReporter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LoadReporter);
		}

		/// <summary>
		/// The declared type is an interface. When the returned Java object has no managed peer,
		/// GetObject creates a wrapper that implements ILoadReporter over the Java object.
		/// </summary>
		public virtual unsafe global::Com.Tencent.Tinker.Lib.Reporter.ILoadReporter LoadReporter {
			[global::Android.Runtime.Register ("getLoadReporter", "()Lcom/tencent/tinker/lib/reporter/LoadReporter;", "GetGetLoadReporterHandler")]
			get {
				const string __id = "getLoadReporter.()Lcom/tencent/tinker/lib/reporter/LoadReporter;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.ILoadReporter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the delegate that lets Java reach an override of PatchDirectory.
		/// </summary>
		static Delegate cb_getPatchDirectory;
		static Delegate GetGetPatchDirectoryHandler ()
		{
			if (cb_getPatchDirectory == null)
				cb_getPatchDirectory = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPatchDirectory);
			return cb_getPatchDirectory;
		}

		/// <summary>
		/// The File returned by the managed property is handed back to Java as a new local
		/// reference, or as a zero handle when it is null.
		/// </summary>
		static IntPtr n_GetPatchDirectory (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PatchDirectory);
		}

		/// <summary>
		/// Each read makes a new JNI call and may return a different wrapper object for the same
		/// Java File.
		/// </summary>
		public virtual unsafe global::Java.IO.File PatchDirectory {
			[global::Android.Runtime.Register ("getPatchDirectory", "()Ljava/io/File;", "GetGetPatchDirectoryHandler")]
			get {
				const string __id = "getPatchDirectory.()Ljava/io/File;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPatchInfoFile;
		static Delegate GetGetPatchInfoFileHandler ()
		{
			if (cb_getPatchInfoFile == null)
				cb_getPatchInfoFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPatchInfoFile);
			return cb_getPatchInfoFile;
		}

		static IntPtr n_GetPatchInfoFile (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PatchInfoFile);
		}

		/// <summary>
		/// Same pattern as PatchDirectory, keyed to getPatchInfoFile.
		/// </summary>
		public virtual unsafe global::Java.IO.File PatchInfoFile {
			[global::Android.Runtime.Register ("getPatchInfoFile", "()Ljava/io/File;", "GetGetPatchInfoFileHandler")]
			get {
				const string __id = "getPatchInfoFile.()Ljava/io/File;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPatchInfoLockFile;
		static Delegate GetGetPatchInfoLockFileHandler ()
		{
			if (cb_getPatchInfoLockFile == null)
				cb_getPatchInfoLockFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPatchInfoLockFile);
			return cb_getPatchInfoLockFile;
		}

		static IntPtr n_GetPatchInfoLockFile (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PatchInfoLockFile);
		}

		/// <summary>
		/// Same pattern, keyed to getPatchInfoLockFile. Nothing here opens or locks the file; this
		/// only returns the Java File object.
		/// </summary>
		public virtual unsafe global::Java.IO.File PatchInfoLockFile {
			[global::Android.Runtime.Register ("getPatchInfoLockFile", "()Ljava/io/File;", "GetGetPatchInfoLockFileHandler")]
			get {
				const string __id = "getPatchInfoLockFile.()Ljava/io/File;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPatchListener;
		static Delegate GetGetPatchListenerHandler ()
		{
			if (cb_getPatchListener == null)
				cb_getPatchListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPatchListener);
			return cb_getPatchListener;
		}

		static IntPtr n_GetPatchListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PatchListener);
		}

		/// <summary>
		/// Interface-typed result like LoadReporter. A Java object with no managed peer gets an
		/// interface wrapper.
		/// </summary>
		public virtual unsafe global::Com.Tencent.Tinker.Lib.Listener.IPatchListener PatchListener {
			[global::Android.Runtime.Register ("getPatchListener", "()Lcom/tencent/tinker/lib/listener/PatchListener;", "GetGetPatchListenerHandler")]
			get {
				const string __id = "getPatchListener.()Lcom/tencent/tinker/lib/listener/PatchListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Listener.IPatchListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPatchReporter;
		static Delegate GetGetPatchReporterHandler ()
		{
			if (cb_getPatchReporter == null)
				cb_getPatchReporter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPatchReporter);
			return cb_getPatchReporter;
		}

		static IntPtr n_GetPatchReporter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PatchReporter);
		}

		/// <summary>
		/// Interface-typed result wrapped the same way. This property lives on the main class and
		/// is separate from the builder method of the same name.
		/// </summary>
		public virtual unsafe global::Com.Tencent.Tinker.Lib.Reporter.IPatchReporter PatchReporter {
			[global::Android.Runtime.Register ("getPatchReporter", "()Lcom/tencent/tinker/lib/reporter/PatchReporter;", "GetGetPatchReporterHandler")]
			get {
				const string __id = "getPatchReporter.()Lcom/tencent/tinker/lib/reporter/PatchReporter;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.IPatchReporter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTinkerFlags;
		static Delegate GetGetTinkerFlagsHandler ()
		{
			if (cb_getTinkerFlags == null)
				cb_getTinkerFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTinkerFlags);
			return cb_getTinkerFlags;
		}

		static int n_GetTinkerFlags (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TinkerFlags;
		}

		/// <summary>
		/// Returns the Java int unchanged. No bits are interpreted on the managed side.
		/// </summary>
		public virtual unsafe int TinkerFlags {
			[global::Android.Runtime.Register ("getTinkerFlags", "()I", "GetGetTinkerFlagsHandler")]
			get {
				const string __id = "getTinkerFlags.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate cb_getTinkerLoadResultIfPresent;
		static Delegate GetGetTinkerLoadResultIfPresentHandler ()
		{
			if (cb_getTinkerLoadResultIfPresent == null)
				cb_getTinkerLoadResultIfPresent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTinkerLoadResultIfPresent);
			return cb_getTinkerLoadResultIfPresent;
		}

		static IntPtr n_GetTinkerLoadResultIfPresent (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TinkerLoadResultIfPresent);
		}

		/// <summary>
		/// The Java method may return null, in which case the zero handle yields a null result
		/// here.
		/// </summary>
		public virtual unsafe global::Com.Tencent.Tinker.Lib.Tinker.TinkerLoadResult TinkerLoadResultIfPresent {
			[global::Android.Runtime.Register ("getTinkerLoadResultIfPresent", "()Lcom/tencent/tinker/lib/tinker/TinkerLoadResult;", "GetGetTinkerLoadResultIfPresentHandler")]
			get {
				const string __id = "getTinkerLoadResultIfPresent.()Lcom/tencent/tinker/lib/tinker/TinkerLoadResult;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.TinkerLoadResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The getter and setter of TinkerLoaded map to two Java methods, so there are two separate
		/// handler and cache pairs. This one serves the getter.
		/// </summary>
		static Delegate cb_isTinkerLoaded;
#pragma warning disable 0169
		static Delegate GetIsTinkerLoadedHandler ()
		{
			if (cb_isTinkerLoaded == null)
				cb_isTinkerLoaded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTinkerLoaded);
			return cb_isTinkerLoaded;
		}

		/// <summary>
		/// Reads the managed property, so an override of the getter is what Java sees.
		/// </summary>
		static bool n_IsTinkerLoaded (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TinkerLoaded;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setter's handler. It is named with _Z after the boolean parameter in its
		/// signature.
		/// </summary>
		static Delegate cb_setTinkerLoaded_Z;
#pragma warning disable 0169
		static Delegate GetSetTinkerLoaded_ZHandler ()
		{
			if (cb_setTinkerLoaded_Z == null)
				cb_setTinkerLoaded_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTinkerLoaded_Z);
			return cb_setTinkerLoaded_Z;
		}

		/// <summary>
		/// Java passes the new value as a primitive. Assigning the property runs the managed
		/// setter, which may be overridden.
		/// </summary>
		static void n_SetTinkerLoaded_Z (IntPtr jnienv, IntPtr native__this, bool isLoaded)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TinkerLoaded = isLoaded;
		}
#pragma warning restore 0169

		/// <summary>
		/// A managed subclass can override each accessor separately. An accessor it does not
		/// override keeps forwarding to Java.
		/// </summary>
		public virtual unsafe bool TinkerLoaded {
			[global::Android.Runtime.Register ("isTinkerLoaded", "()Z", "GetIsTinkerLoadedHandler")]
			get {
				const string __id = "isTinkerLoaded.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.Register ("setTinkerLoaded", "(Z)V", "GetSetTinkerLoaded_ZHandler")]
			set {
				const string __id = "setTinkerLoaded.(Z)V";
				// A single stack slot holds the boolean argument. No object handle is involved, so
				// nothing needs GC.KeepAlive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getTinkerRomSpace;
		static Delegate GetGetTinkerRomSpaceHandler ()
		{
			if (cb_getTinkerRomSpace == null)
				cb_getTinkerRomSpace = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTinkerRomSpace);
			return cb_getTinkerRomSpace;
		}

		static long n_GetTinkerRomSpace (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TinkerRomSpace;
		}

		/// <summary>
		/// The J in "()J" is a 64-bit long, read through InvokeVirtualInt64Method. No unit
		/// conversion is done here.
		/// </summary>
		public virtual unsafe long TinkerRomSpace {
			[global::Android.Runtime.Register ("getTinkerRomSpace", "()J", "GetGetTinkerRomSpaceHandler")]
			get {
				const string __id = "getTinkerRomSpace.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		static Delegate cb_cleanPatch;
		static Delegate GetCleanPatchHandler ()
		{
			if (cb_cleanPatch == null)
				cb_cleanPatch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CleanPatch);
			return cb_cleanPatch;
		}

		/// <summary>
		/// Called from Java when the Java side invokes cleanPatch on an object whose managed peer
		/// overrides CleanPatch.
		/// </summary>
		static void n_CleanPatch (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CleanPatch ();
		}

		/// <summary>
		/// Takes no arguments and returns nothing. Any Java exception thrown by the call surfaces
		/// in managed code.
		/// </summary>
		[global::Android.Runtime.Register ("cleanPatch", "()V", "GetCleanPatchHandler")]
		public virtual unsafe void CleanPatch ()
		{
			const string __id = "cleanPatch.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_cleanPatchByPatchApk_Ljava_io_File_;
		static Delegate GetCleanPatchByPatchApk_Ljava_io_File_Handler ()
		{
			if (cb_cleanPatchByPatchApk_Ljava_io_File_ == null)
				cb_cleanPatchByPatchApk_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CleanPatchByPatchApk_Ljava_io_File_);
			return cb_cleanPatchByPatchApk_Ljava_io_File_;
		}

		/// <summary>
		/// The file argument arrives as a handle owned by the caller. DoNotTransfer wraps it
		/// without taking ownership.
		/// </summary>
		static void n_CleanPatchByPatchApk_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_patchApk)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var patchApk = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_patchApk, JniHandleOwnership.DoNotTransfer);
			__this.CleanPatchByPatchApk (patchApk);
		}

		[global::Android.Runtime.Register ("cleanPatchByPatchApk", "(Ljava/io/File;)V", "GetCleanPatchByPatchApk_Ljava_io_File_Handler")]
		public virtual unsafe void CleanPatchByPatchApk (global::Java.IO.File patchApk)
		{
			const string __id = "cleanPatchByPatchApk.(Ljava/io/File;)V";
			// The try/finally exists only so that the KeepAlive runs even if the Java call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the raw handle is passed, and a null file becomes a zero handle that Java
				// receives as null.
				__args [0] = new JniArgumentValue ((patchApk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchApk).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Once the handle has been read, nothing else references patchApk. Without this,
				// the wrapper could be collected and its Java reference released while Java is
				// still using it.
				GC.KeepAlive (patchApk);
			}
		}

		static Delegate cb_cleanPatchByVersion_Ljava_lang_String_;
		static Delegate GetCleanPatchByVersion_Ljava_lang_String_Handler ()
		{
			if (cb_cleanPatchByVersion_Ljava_lang_String_ == null)
				cb_cleanPatchByVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CleanPatchByVersion_Ljava_lang_String_);
			return cb_cleanPatchByVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the caller's Java string into a managed string before dispatching to the
		/// managed override.
		/// </summary>
		static void n_CleanPatchByVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_versionName)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var versionName = JNIEnv.GetString (native_versionName, JniHandleOwnership.DoNotTransfer);
			__this.CleanPatchByVersion (versionName);
		}

		[global::Android.Runtime.Register ("cleanPatchByVersion", "(Ljava/lang/String;)V", "GetCleanPatchByVersion_Ljava_lang_String_Handler")]
		public virtual unsafe void CleanPatchByVersion (string versionName)
		{
			const string __id = "cleanPatchByVersion.(Ljava/lang/String;)V";
			// Creates a Java string as a local reference that this method owns.
			IntPtr native_versionName = JNIEnv.NewString (versionName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_versionName);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleted in finally so that a Java exception does not leak a local reference.
				// Leaked local references count against the JNI local reference table until the
				// native frame returns.
				JNIEnv.DeleteLocalRef (native_versionName);
			}
		}

		/// <summary>
		/// Static with an empty connector, so it has no override path. It passes a Tinker instance,
		/// or Java null, to the Java static method.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Lcom/tencent/tinker/lib/tinker/Tinker;)V", "")]
		public static unsafe void Create (global::Com.Tencent.Tinker.Lib.Tinker.Tinker tinker)
		{
			const string __id = "create.(Lcom/tencent/tinker/lib/tinker/Tinker;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((tinker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tinker).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (tinker);
			}
		}

		static Delegate cb_install_Landroid_content_Intent_;
		static Delegate GetInstall_Landroid_content_Intent_Handler ()
		{
			if (cb_install_Landroid_content_Intent_ == null)
				cb_install_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Install_Landroid_content_Intent_);
			return cb_install_Landroid_content_Intent_;
		}

		/// <summary>
		/// Wraps the intent handle without taking ownership, then calls the one-argument Install,
		/// which may be overridden.
		/// </summary>
		static void n_Install_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intentResult)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var intentResult = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intentResult, JniHandleOwnership.DoNotTransfer);
			__this.Install (intentResult);
		}

		/// <summary>
		/// One-argument overload, keyed to a different JNI signature than the three-argument form.
		/// Each overload has its own id and handler.
		/// </summary>
		[global::Android.Runtime.Register ("install", "(Landroid/content/Intent;)V", "GetInstall_Landroid_content_Intent_Handler")]
		public virtual unsafe void Install (global::Android.Content.Intent intentResult)
		{
			const string __id = "install.(Landroid/content/Intent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((intentResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intentResult).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (intentResult);
			}
		}

		static Delegate cb_install_Landroid_content_Intent_Ljava_lang_Class_Lcom_tencent_tinker_lib_patch_AbstractPatch_;
		static Delegate GetInstall_Landroid_content_Intent_Ljava_lang_Class_Lcom_tencent_tinker_lib_patch_AbstractPatch_Handler ()
		{
			if (cb_install_Landroid_content_Intent_Ljava_lang_Class_Lcom_tencent_tinker_lib_patch_AbstractPatch_ == null)
				cb_install_Landroid_content_Intent_Ljava_lang_Class_Lcom_tencent_tinker_lib_patch_AbstractPatch_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Install_Landroid_content_Intent_Ljava_lang_Class_Lcom_tencent_tinker_lib_patch_AbstractPatch_);
			return cb_install_Landroid_content_Intent_Ljava_lang_Class_Lcom_tencent_tinker_lib_patch_AbstractPatch_;
		}

		/// <summary>
		/// Each of the three handles is wrapped separately with DoNotTransfer, in the order of the
		/// JNI signature, before the managed overload is called.
		/// </summary>
		static void n_Install_Landroid_content_Intent_Ljava_lang_Class_Lcom_tencent_tinker_lib_patch_AbstractPatch_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intentResult, IntPtr native_serviceClass, IntPtr native_upgradePatch)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var intentResult = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intentResult, JniHandleOwnership.DoNotTransfer);
			var serviceClass = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_serviceClass, JniHandleOwnership.DoNotTransfer);
			var upgradePatch = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Patch.AbstractPatch> (native_upgradePatch, JniHandleOwnership.DoNotTransfer);
			__this.Install (intentResult, serviceClass, upgradePatch);
		}

		[global::Android.Runtime.Register ("install", "(Landroid/content/Intent;Ljava/lang/Class;Lcom/tencent/tinker/lib/patch/AbstractPatch;)V", "GetInstall_Landroid_content_Intent_Ljava_lang_Class_Lcom_tencent_tinker_lib_patch_AbstractPatch_Handler")]
		public virtual unsafe void Install (global::Android.Content.Intent intentResult, global::Java.Lang.Class serviceClass, global::Com.Tencent.Tinker.Lib.Patch.AbstractPatch upgradePatch)
		{
			const string __id = "install.(Landroid/content/Intent;Ljava/lang/Class;Lcom/tencent/tinker/lib/patch/AbstractPatch;)V";
			try {
				// Three slots in signature order: Intent, Class, then the patch object. Swapping
				// them would pass objects of the wrong Java type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((intentResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intentResult).Handle);
				__args [1] = new JniArgumentValue ((serviceClass == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serviceClass).Handle);
				__args [2] = new JniArgumentValue ((upgradePatch == null) ? IntPtr.Zero : ((global::Java.Lang.Object) upgradePatch).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three wrappers are kept alive until Java returns, because only their handles
				// were passed.
				GC.KeepAlive (intentResult);
				GC.KeepAlive (serviceClass);
				GC.KeepAlive (upgradePatch);
			}
		}

		static Delegate cb_rollbackPatch;
		static Delegate GetRollbackPatchHandler ()
		{
			if (cb_rollbackPatch == null)
				cb_rollbackPatch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RollbackPatch);
			return cb_rollbackPatch;
		}

		/// <summary>
		/// Java reaches a managed override of RollbackPatch through this entry point.
		/// </summary>
		static void n_RollbackPatch (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RollbackPatch ();
		}

		[global::Android.Runtime.Register ("rollbackPatch", "()V", "GetRollbackPatchHandler")]
		public virtual unsafe void RollbackPatch ()
		{
			const string __id = "rollbackPatch.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_setPatchServiceNotificationId_I;
		static Delegate GetSetPatchServiceNotificationId_IHandler ()
		{
			if (cb_setPatchServiceNotificationId_I == null)
				cb_setPatchServiceNotificationId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPatchServiceNotificationId_I);
			return cb_setPatchServiceNotificationId_I;
		}

		static void n_SetPatchServiceNotificationId_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPatchServiceNotificationId (id);
		}

		/// <summary>
		/// The int is passed by value. With no object handle to keep alive or free, no try/finally
		/// is needed.
		/// </summary>
		[global::Android.Runtime.Register ("setPatchServiceNotificationId", "(I)V", "GetSetPatchServiceNotificationId_IHandler")]
		public virtual unsafe void SetPatchServiceNotificationId (int id)
		{
			const string __id = "setPatchServiceNotificationId.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setTinkerDisable;
		static Delegate GetSetTinkerDisableHandler ()
		{
			if (cb_setTinkerDisable == null)
				cb_setTinkerDisable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetTinkerDisable);
			return cb_setTinkerDisable;
		}

		static void n_SetTinkerDisable (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTinkerDisable ();
		}

		/// <summary>
		/// No arguments. Like the other void calls, it has no result to wrap.
		/// </summary>
		[global::Android.Runtime.Register ("setTinkerDisable", "()V", "GetSetTinkerDisableHandler")]
		public virtual unsafe void SetTinkerDisable ()
		{
			const string __id = "setTinkerDisable.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Static with an empty connector.
		/// </summary>
		[global::Android.Runtime.Register ("with", "(Landroid/content/Context;)Lcom/tencent/tinker/lib/tinker/Tinker;", "")]
		public static unsafe global::Com.Tencent.Tinker.Lib.Tinker.Tinker With (global::Android.Content.Context context)
		{
			const string __id = "with.(Landroid/content/Context;)Lcom/tencent/tinker/lib/tinker/Tinker;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Returns a local reference to a Java Tinker object. If that object already has a
				// managed peer, for example a subclass instance created earlier, GetObject returns
				// that peer; otherwise it builds a plain Tinker wrapper.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context wrapper alive while Java uses its handle.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Static table keyed by the JNI class name. typeof(Tinker) is the managed peer type that
		/// ThresholdType reports and that invocation compares against to choose virtual or
		/// non-virtual calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/tinker/Tinker", typeof (Tinker));

		/// <summary>
		/// The nested Java builder class, named with the $ separator Java uses for nested classes.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/tinker/lib/tinker/Tinker$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java builder, for example the object returned by a fluent setter.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Passes a zero handle to the base constructor. The Java object is created in the body
			/// below, unless one already exists.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
			public unsafe Builder (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle here means this managed object is being built as the peer of
				// an existing Java object. Creating a second Java object would leave one of them
				// without a peer.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					// Passing GetType() means a managed subclass instantiates its own Java class
					// instead of the base Java builder.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
					// The handle is taken over before construction completes, so Java calls into
					// overridden methods during the constructor can find this managed peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes the construction begun by StartCreateInstance, using the same
					// signature and arguments. The two calls must be paired with identical
					// signature strings.
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
				} finally {
					GC.KeepAlive (context);
				}
			}

			static Delegate cb_build;
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Calls the managed Build, which may be overridden, and returns its Tinker to Java as
			/// a new local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			[global::Android.Runtime.Register ("build", "()Lcom/tencent/tinker/lib/tinker/Tinker;", "GetBuildHandler")]
			public virtual unsafe global::Com.Tencent.Tinker.Lib.Tinker.Tinker Build ()
			{
				const string __id = "build.()Lcom/tencent/tinker/lib/tinker/Tinker;";
				// The result may be an existing managed peer, so a Tinker subclass created from
				// managed code comes back as that subclass.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_listener_Lcom_tencent_tinker_lib_listener_PatchListener_;
			static Delegate GetListener_Lcom_tencent_tinker_lib_listener_PatchListener_Handler ()
			{
				if (cb_listener_Lcom_tencent_tinker_lib_listener_PatchListener_ == null)
					cb_listener_Lcom_tencent_tinker_lib_listener_PatchListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Listener_Lcom_tencent_tinker_lib_listener_PatchListener_);
				return cb_listener_Lcom_tencent_tinker_lib_listener_PatchListener_;
			}

			/// <summary>
			/// Java passes the listener as a borrowed handle. The returned builder goes back to
			/// Java as a new local reference.
			/// </summary>
			static IntPtr n_Listener_Lcom_tencent_tinker_lib_listener_PatchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var listener = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Listener.IPatchListener> (native_listener, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Listener (listener));
			}

			/// <summary>
			/// Fluent setter. The builder returned is whatever Java returns; if that is the same
			/// Java object, GetObject hands back this same wrapper.
			/// </summary>
			[global::Android.Runtime.Register ("listener", "(Lcom/tencent/tinker/lib/listener/PatchListener;)Lcom/tencent/tinker/lib/tinker/Tinker$Builder;", "GetListener_Lcom_tencent_tinker_lib_listener_PatchListener_Handler")]
			public virtual unsafe global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder Listener (global::Com.Tencent.Tinker.Lib.Listener.IPatchListener listener)
			{
				const string __id = "listener.(Lcom/tencent/tinker/lib/listener/PatchListener;)Lcom/tencent/tinker/lib/tinker/Tinker$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
					// One object argument. A null listener is passed as a zero handle.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (listener);
				}
			}

			static Delegate cb_loadReport_Lcom_tencent_tinker_lib_reporter_LoadReporter_;
			static Delegate GetLoadReport_Lcom_tencent_tinker_lib_reporter_LoadReporter_Handler ()
			{
				if (cb_loadReport_Lcom_tencent_tinker_lib_reporter_LoadReporter_ == null)
					cb_loadReport_Lcom_tencent_tinker_lib_reporter_LoadReporter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_LoadReport_Lcom_tencent_tinker_lib_reporter_LoadReporter_);
				return cb_loadReport_Lcom_tencent_tinker_lib_reporter_LoadReporter_;
			}

			/// <summary>
			/// Mirrors the listener entry point for the load reporter argument.
			/// </summary>
			static IntPtr n_LoadReport_Lcom_tencent_tinker_lib_reporter_LoadReporter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_loadReporter)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var loadReporter = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.ILoadReporter> (native_loadReporter, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.LoadReport (loadReporter));
			}

			/// <summary>
			/// Same fluent shape as Listener, for a load reporter argument.
			/// </summary>
			[global::Android.Runtime.Register ("loadReport", "(Lcom/tencent/tinker/lib/reporter/LoadReporter;)Lcom/tencent/tinker/lib/tinker/Tinker$Builder;", "GetLoadReport_Lcom_tencent_tinker_lib_reporter_LoadReporter_Handler")]
			public virtual unsafe global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder LoadReport (global::Com.Tencent.Tinker.Lib.Reporter.ILoadReporter loadReporter)
			{
				const string __id = "loadReport.(Lcom/tencent/tinker/lib/reporter/LoadReporter;)Lcom/tencent/tinker/lib/tinker/Tinker$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (loadReporter == null ? IntPtr.Zero : ((global::Java.Lang.Object) loadReporter).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (loadReporter);
				}
			}

			static Delegate cb_patchReporter_Lcom_tencent_tinker_lib_reporter_PatchReporter_;
			static Delegate GetPatchReporter_Lcom_tencent_tinker_lib_reporter_PatchReporter_Handler ()
			{
				if (cb_patchReporter_Lcom_tencent_tinker_lib_reporter_PatchReporter_ == null)
					cb_patchReporter_Lcom_tencent_tinker_lib_reporter_PatchReporter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PatchReporter_Lcom_tencent_tinker_lib_reporter_PatchReporter_);
				return cb_patchReporter_Lcom_tencent_tinker_lib_reporter_PatchReporter_;
			}

			static IntPtr n_PatchReporter_Lcom_tencent_tinker_lib_reporter_PatchReporter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_patchReporter)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var patchReporter = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Reporter.IPatchReporter> (native_patchReporter, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.PatchReporter (patchReporter));
			}

			/// <summary>
			/// Same fluent shape, for a patch reporter argument.
			/// </summary>
			[global::Android.Runtime.Register ("patchReporter", "(Lcom/tencent/tinker/lib/reporter/PatchReporter;)Lcom/tencent/tinker/lib/tinker/Tinker$Builder;", "GetPatchReporter_Lcom_tencent_tinker_lib_reporter_PatchReporter_Handler")]
			public virtual unsafe global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder PatchReporter (global::Com.Tencent.Tinker.Lib.Reporter.IPatchReporter patchReporter)
			{
				const string __id = "patchReporter.(Lcom/tencent/tinker/lib/reporter/PatchReporter;)Lcom/tencent/tinker/lib/tinker/Tinker$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (patchReporter == null ? IntPtr.Zero : ((global::Java.Lang.Object) patchReporter).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (patchReporter);
				}
			}

			static Delegate cb_tinkerFlags_I;
			static Delegate GetTinkerFlags_IHandler ()
			{
				if (cb_tinkerFlags_I == null)
					cb_tinkerFlags_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_TinkerFlags_I);
				return cb_tinkerFlags_I;
			}

			/// <summary>
			/// The int flags arrive as a primitive and pass straight to the managed method.
			/// </summary>
			static IntPtr n_TinkerFlags_I (IntPtr jnienv, IntPtr native__this, int tinkerFlags)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.TinkerFlags (tinkerFlags));
			}

			/// <summary>
			/// Passes the int unchanged. Because no object is involved, this method has no
			/// try/finally.
			/// </summary>
			[global::Android.Runtime.Register ("tinkerFlags", "(I)Lcom/tencent/tinker/lib/tinker/Tinker$Builder;", "GetTinkerFlags_IHandler")]
			public virtual unsafe global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder TinkerFlags (int tinkerFlags)
			{
				const string __id = "tinkerFlags.(I)Lcom/tencent/tinker/lib/tinker/Tinker$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (tinkerFlags);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_tinkerLoadVerifyFlag_Ljava_lang_Boolean_;
			static Delegate GetTinkerLoadVerifyFlag_Ljava_lang_Boolean_Handler ()
			{
				if (cb_tinkerLoadVerifyFlag_Ljava_lang_Boolean_ == null)
					cb_tinkerLoadVerifyFlag_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_TinkerLoadVerifyFlag_Ljava_lang_Boolean_);
				return cb_tinkerLoadVerifyFlag_Ljava_lang_Boolean_;
			}

			/// <summary>
			/// The argument is a boxed Java Boolean reference, not a primitive, so it is wrapped
			/// like any other object.
			/// </summary>
			static IntPtr n_TinkerLoadVerifyFlag_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_verifyMd5WhenLoad)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var verifyMd5WhenLoad = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_verifyMd5WhenLoad, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.TinkerLoadVerifyFlag (verifyMd5WhenLoad));
			}

			/// <summary>
			/// Takes a boxed Java Boolean. A null argument reaches Java as a null reference, which
			/// is distinct from a false value.
			/// </summary>
			[global::Android.Runtime.Register ("tinkerLoadVerifyFlag", "(Ljava/lang/Boolean;)Lcom/tencent/tinker/lib/tinker/Tinker$Builder;", "GetTinkerLoadVerifyFlag_Ljava_lang_Boolean_Handler")]
			public virtual unsafe global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder TinkerLoadVerifyFlag (global::Java.Lang.Boolean verifyMd5WhenLoad)
			{
				const string __id = "tinkerLoadVerifyFlag.(Ljava/lang/Boolean;)Lcom/tencent/tinker/lib/tinker/Tinker$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((verifyMd5WhenLoad == null) ? IntPtr.Zero : ((global::Java.Lang.Object) verifyMd5WhenLoad).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (verifyMd5WhenLoad);
				}
			}

			/// <summary>
			/// A separate table for the nested builder class. Its method ids are cached apart from
			/// those of the outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/tinker/Tinker$Builder", typeof (Builder));
		}
	}
}

/*
 * Exposes the Java TinkerManager class and its two nested listener interfaces to .NET by sending
 * every property, method and field access through JNI. Static members and instance methods look up
 * their Java counterparts in the shared _members table using a "name.signature" string. Each call
 * turns strings and objects into JNI references, makes the call, and frees the temporary
 * references afterwards. Every overridable method has a cached-delegate getter and an n_ callback,
 * so Java can call into managed subclasses. Invoker classes wrap listener objects that come from
 * Java, while Implementor classes turn Java listener callbacks into .NET events; the six events on
 * TinkerManager share one Implementor, which is handed to Java through the TinkerListener setter.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.Tinker {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/tinker/TinkerManager", DoNotGenerateAcw=true)]
	public partial class TinkerManager : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/field[@name='MF_FILE']"
		[Register ("MF_FILE")]
		public const string MfFile = (string)"YAPATCH.MF";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/field[@name='PATCH_DIR']"
		[Register ("PATCH_DIR")]
		public const string PatchDir = (string)"dex";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/field[@name='PATCH_NAME']"
		[Register ("PATCH_NAME")]
		public const string PatchName = (string)"patch.apk";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/field[@name='apkOriginalBuildNum']"
		[Register ("apkOriginalBuildNum")]
		public static unsafe string ApkOriginalBuildNum {
			// Reads the Java static String field. GetObjectValue returns a local reference;
			// TransferLocalRef lets GetString copy the characters into a managed string and then
			// release that reference, so the getter leaves no JNI reference behind.
			get {
				// The key is the Java field name, a dot, and the field's JNI type descriptor. Both
				// parts must match the Java class exactly, or the field lookup fails on first use.
				const string __id = "apkOriginalBuildNum.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the Java static field from a managed string by building a temporary Java
			// string first.
			set {
				const string __id = "apkOriginalBuildNum.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// Once SetValue stores the object in the Java field, the field holds its own
					// reference, so the local reference made above can be deleted without
					// affecting the stored value.
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					// Deleting in finally stops the local reference from leaking even when
					// SetValue throws. JNI local reference slots are limited, so repeated leaks
					// within one native frame could use them all up.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/field[@name='patchCurBuildNum']"
		[Register ("patchCurBuildNum")]
		public static unsafe string PatchCurBuildNum {
			// Follows the same pattern as ApkOriginalBuildNum, for the patchCurBuildNum static
			// field: the local reference returned by the field read goes to GetString, which frees
			// it after copying.
			get {
				// Uses the same key format, name plus JNI descriptor; a typo here shows up only at
				// run time, as a failed lookup.
				const string __id = "patchCurBuildNum.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Mirrors the ApkOriginalBuildNum setter: make a Java string, store it, then release
			// the temporary reference in finally.
			set {
				const string __id = "patchCurBuildNum.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/field[@name='tinkerReport']"
		[Register ("tinkerReport")]
		public static unsafe global::Com.Tencent.Bugly.Beta.Tinker.TinkerReport TinkerReport {
			// Reads the static tinkerReport object field. GetObject returns the managed wrapper
			// already registered for that Java object if one exists, and otherwise builds a new
			// one; TransferLocalRef hands it ownership of the local reference.
			get {
				// The descriptor names the Java class of the field's declared type, so only a
				// field of exactly that type matches.
				const string __id = "tinkerReport.Lcom/tencent/bugly/beta/tinker/TinkerReport;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerReport> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Stores the Java object behind a managed TinkerReport wrapper into the Java static
			// field.
			set {
				const string __id = "tinkerReport.Lcom/tencent/bugly/beta/tinker/TinkerReport;";
				// ToLocalJniHandle makes a new local reference to the wrapper's Java object
				// instead of reusing the wrapper's own handle, so deleting it below leaves value's
				// handle intact.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					// Only the extra local reference is released here; the Java field keeps its
					// own reference to the object.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Handle of the Java TinkerManager class as resolved by _members. It is internal so other
		/// code in this assembly can use it for raw JNI calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared static table means every TinkerManager instance, and the base
		/// Java.Lang.Object code, uses the same cached field and method lookups.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdType and ThresholdClass report the managed type and the Java class that
		/// correspond to each other exactly. The runtime compares an instance's actual type against
		/// them to tell a managed subclass apart from a plain wrapper.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't currently support trimming static members; members are preserved by preserve.cs")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT doesn't currently support trimming static members; members are preserved by preserve.cs")]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The Java class handle that pairs with ThresholdType; it is the same handle class_ref
		/// returns.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists, for example
		/// when GetObject meets a TinkerManager reference with no registered wrapper. The transfer
		/// argument says whether this wrapper takes over the given reference or must make its own.
		/// </summary>
		protected TinkerManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/constructor[@name='TinkerManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TinkerManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists and is bound to this
			// managed object, which happens when construction began on the Java side. Creating a
			// second Java object would leave two peers for one instance, so the constructor stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() instead of typeof(TinkerManager) gives a managed subclass a
				// Java object of its own Java type, so Java calls to overridden methods reach the
				// subclass.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The new Java object is bound to this wrapper before FinishCreateInstance runs,
				// so the managed peer is already registered when the constructor step finishes.
				// The local reference is handed over and becomes owned by the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the no-argument "()V" Java constructor; null stands
				// for an empty argument list.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='getApplication' and count(parameter)=0]"
		public unsafe static global::Android.App.Application Application {
			// Calls the static Java getApplication and wraps its result as an Android Application.
			// The Register attribute on the accessor names the Java method this property maps to.
			[Register ("getApplication", "()Landroid/app/Application;", "")]
			get {
				const string __id = "getApplication.()Landroid/app/Application;";
				// A null argument pointer is how zero-argument methods are called through these
				// invokers.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Android.App.Application> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='getInstance' and count(parameter)=0]"
		public unsafe static global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager Instance {
			// Wraps the object returned by the static Java getInstance. GetObject reuses a
			// registered wrapper, so repeated reads of the same Java object give back the same
			// managed instance instead of a new one each time.
			[Register ("getInstance", "()Lcom/tencent/bugly/beta/tinker/TinkerManager;", "")]
			get {
				const string __id = "getInstance.()Lcom/tencent/bugly/beta/tinker/TinkerManager;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='isTinkerManagerInstalled' and count(parameter)=0]"
		public unsafe static bool IsTinkerManagerInstalled {
			// Returns the Java boolean result directly; no references are created, so nothing
			// needs cleaning up.
			[Register ("isTinkerManagerInstalled", "()Z", "")]
			get {
				const string __id = "isTinkerManagerInstalled.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='getNewTinkerId' and count(parameter)=0]"
		public unsafe static string NewTinkerId {
			// Returns the Java string from getNewTinkerId as a managed string; TransferLocalRef
			// releases the local reference after the copy.
			[Register ("getNewTinkerId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getNewTinkerId.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='isPatchRestartOnScreenOff' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='setPatchRestartOnScreenOff' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe static bool PatchRestartOnScreenOff {
			// One C# property covers two Java methods. The getter calls isPatchRestartOnScreenOff
			// and the setter calls setPatchRestartOnScreenOff, each found by its own key.
			[Register ("isPatchRestartOnScreenOff", "()Z", "")]
			get {
				const string __id = "isPatchRestartOnScreenOff.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
			[Register ("setPatchRestartOnScreenOff", "(Z)V", "")]
			set {
				const string __id = "setPatchRestartOnScreenOff.(Z)V";
				// The single argument lives in stack memory that is valid only during this call,
				// which is all JNI needs. A primitive boolean needs no reference, so there is no
				// finally block.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='getTinkerApplicationLike' and count(parameter)=0]"
		public unsafe static global::Com.Tencent.Tinker.Entry.ApplicationLike TinkerApplicationLike {
			// Wraps the object returned by getTinkerApplicationLike as an ApplicationLike, reusing
			// any wrapper already registered for it.
			[Register ("getTinkerApplicationLike", "()Lcom/tencent/tinker/entry/ApplicationLike;", "")]
			get {
				const string __id = "getTinkerApplicationLike.()Lcom/tencent/tinker/entry/ApplicationLike;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Entry.ApplicationLike> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='getTinkerId' and count(parameter)=0]"
		public unsafe static string TinkerId {
			// Uses the same string marshaling as NewTinkerId, but calls getTinkerId.
			[Register ("getTinkerId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getTinkerId.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='getTinkerListener' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='setTinkerListener' and count(parameter)=1 and parameter[1][@type='com.tencent.bugly.beta.tinker.TinkerManager.TinkerListener']]"
		public virtual unsafe global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener TinkerListener {
			// Reading calls Java getTinkerListener on this instance. When this object is a managed
			// subclass, InvokeVirtualObjectMethod makes a non-virtual call, so the Java
			// implementation runs and an override that calls base does not loop back into itself.
			// The third Register argument names the handler the runtime uses to route Java calls
			// to such an override.
			[Register ("getTinkerListener", "()Lcom/tencent/bugly/beta/tinker/TinkerManager$TinkerListener;", "GetGetTinkerListenerHandler")]
			get {
				const string __id = "getTinkerListener.()Lcom/tencent/bugly/beta/tinker/TinkerManager$TinkerListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// If the Java object was not created in .NET, GetObject wraps it in
				// ITinkerListenerInvoker, the type named in the interface's Register attribute.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writing hands a listener to Java setTinkerListener; a null value is sent as a zero
			// handle.
			[Register ("setTinkerListener", "(Lcom/tencent/bugly/beta/tinker/TinkerManager$TinkerListener;)V", "GetSetTinkerListener_Lcom_tencent_bugly_beta_tinker_TinkerManager_TinkerListener_Handler")]
			set {
				const string __id = "setTinkerListener.(Lcom/tencent/bugly/beta/tinker/TinkerManager$TinkerListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Because of this cast, any non-null listener must be a class derived from
					// Java.Lang.Object, such as ITinkerListenerImplementor. An object that only
					// implements the interface throws InvalidCastException here.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive stops the garbage collector from finalizing value, which would
					// release its Java reference, while Java is still using the raw handle taken
					// from it.
					GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Holds the delegate for n_GetTinkerListener once it is built, so every registration
		/// reuses one instance that stays reachable while Java can still call it.
		/// </summary>
		static Delegate cb_getTinkerListener;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this, by the name given in the getter's Register attribute, when a
		/// managed subclass overrides TinkerListener. On first use it wraps n_GetTinkerListener
		/// with the runtime's JNI exception handling; after that it returns the cached delegate.
		/// </summary>
		static Delegate GetGetTinkerListenerHandler ()
		{
			if (cb_getTinkerListener == null)
				cb_getTinkerListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTinkerListener);
			return cb_getTinkerListener;
		}

		/// <summary>
		/// Entry point for Java calls to getTinkerListener on a subclass. It finds the managed peer
		/// for the Java object, reads the property (which dispatches to the override), and returns
		/// a new local reference that the Java caller then owns.
		/// </summary>
		static IntPtr n_GetTinkerListener (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller's frame and
			// must not be freed here.
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TinkerListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setter callback, built on first request.
		/// </summary>
		static Delegate cb_setTinkerListener_Lcom_tencent_bugly_beta_tinker_TinkerManager_TinkerListener_;
#pragma warning disable 0169
		static Delegate GetSetTinkerListener_Lcom_tencent_bugly_beta_tinker_TinkerManager_TinkerListener_Handler ()
		{
			if (cb_setTinkerListener_Lcom_tencent_bugly_beta_tinker_TinkerManager_TinkerListener_ == null)
				cb_setTinkerListener_Lcom_tencent_bugly_beta_tinker_TinkerManager_TinkerListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTinkerListener_Lcom_tencent_bugly_beta_tinker_TinkerManager_TinkerListener_);
			return cb_setTinkerListener_Lcom_tencent_bugly_beta_tinker_TinkerManager_TinkerListener_;
		}

		/// <summary>
		/// Java calls this for setTinkerListener on a managed subclass. Both references stay owned
		/// by the caller; the incoming listener is wrapped before the managed setter, and so any
		/// override, runs.
		/// </summary>
		static void n_SetTinkerListener_Lcom_tencent_bugly_beta_tinker_TinkerManager_TinkerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TinkerListener = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='applyPatch' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("applyPatch", "(Landroid/content/Context;Ljava/lang/String;)V", "GetApplyPatch_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void ApplyPatch (global::Android.Content.Context? p0, string? p1)
		{
			// Calls the Java applyPatch(Context, String) overload on this instance. The string
			// becomes a temporary Java string; the Context is passed by its existing handle, or as
			// zero when null.
			const string __id = "applyPatch.(Landroid/content/Context;Ljava/lang/String;)V";
			var native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the temporary string and keeps the Context alive until Java returns, even
				// if the call throws.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Cached delegate for the Java-to-managed path of this overload, created on first request.
		/// </summary>
		static Delegate cb_applyPatch_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetApplyPatch_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_applyPatch_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_applyPatch_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ApplyPatch_Landroid_content_Context_Ljava_lang_String_);
			return cb_applyPatch_Landroid_content_Context_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls to this overload on a managed subclass arrive here. The Context and string
		/// are looked up or copied without taking over the caller's references, then the managed
		/// method runs, so an override receives managed values.
		/// </summary>
		static void n_ApplyPatch_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ApplyPatch (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='applyPatch' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("applyPatch", "(Ljava/lang/String;Z)V", "GetApplyPatch_Ljava_lang_String_ZHandler")]
		public virtual unsafe void ApplyPatch (string? p0, bool p1)
		{
			// Calls the applyPatch(String, boolean) overload. The boolean travels as a primitive,
			// so only the string needs a temporary reference.
			const string __id = "applyPatch.(Ljava/lang/String;Z)V";
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// This overload has its own cache and callback, separate from the other applyPatch
		/// overload, because its JNI signature, and so its delegate type _JniMarshal_PPLZ_V, is
		/// different.
		/// </summary>
		static Delegate cb_applyPatch_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetApplyPatch_Ljava_lang_String_ZHandler ()
		{
			if (cb_applyPatch_Ljava_lang_String_Z == null)
				cb_applyPatch_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_ApplyPatch_Ljava_lang_String_Z);
			return cb_applyPatch_Ljava_lang_String_Z;
		}

		/// <summary>
		/// The boolean arrives already converted, so only the string needs marshaling before the
		/// managed overload runs.
		/// </summary>
		static void n_ApplyPatch_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ApplyPatch (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='checkNewPatch' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("checkNewPatch", "(Ljava/lang/String;)Z", "GetCheckNewPatch_Ljava_lang_String_Handler")]
		public virtual unsafe bool CheckNewPatch (string? p0)
		{
			// Calls Java checkNewPatch with the string and returns its boolean result.
			const string __id = "checkNewPatch.(Ljava/lang/String;)Z";
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The return value is read before the finally block runs, so the temporary string
				// is freed only after Java has finished with it.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static Delegate cb_checkNewPatch_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCheckNewPatch_Ljava_lang_String_Handler ()
		{
			if (cb_checkNewPatch_Ljava_lang_String_ == null)
				cb_checkNewPatch_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CheckNewPatch_Ljava_lang_String_);
			return cb_checkNewPatch_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns the managed result to Java as a JNI boolean; the string is copied without taking
		/// over the caller's reference.
		/// </summary>
		static bool n_CheckNewPatch_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.CheckNewPatch (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='cleanPatch' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("cleanPatch", "(Z)V", "GetCleanPatch_ZHandler")]
		public virtual unsafe void CleanPatch (bool p0)
		{
			// Only a primitive is passed, so there is nothing to free and no try block.
			const string __id = "cleanPatch.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		static Delegate cb_cleanPatch_Z;
#pragma warning disable 0169
		static Delegate GetCleanPatch_ZHandler ()
		{
			if (cb_cleanPatch_Z == null)
				cb_cleanPatch_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_CleanPatch_Z);
			return cb_cleanPatch_Z;
		}

		/// <summary>
		/// Route for Java calls to cleanPatch on a managed subclass; the boolean needs no
		/// conversion.
		/// </summary>
		static void n_CleanPatch_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CleanPatch (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='getPatchDirectory' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getPatchDirectory", "(Landroid/content/Context;)Ljava/io/File;", "GetGetPatchDirectory_Landroid_content_Context_Handler")]
		public virtual unsafe global::Java.IO.File? GetPatchDirectory (global::Android.Content.Context? p0)
		{
			// Calls Java getPatchDirectory and wraps the returned File. The method is declared
			// nullable, so a zero result gives null.
			const string __id = "getPatchDirectory.(Landroid/content/Context;)Ljava/io/File;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Context wrapper alive for the whole call, including when Java throws.
				GC.KeepAlive (p0);
			}
		}
		static Delegate cb_getPatchDirectory_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetPatchDirectory_Landroid_content_Context_Handler ()
		{
			if (cb_getPatchDirectory_Landroid_content_Context_ == null)
				cb_getPatchDirectory_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPatchDirectory_Landroid_content_Context_);
			return cb_getPatchDirectory_Landroid_content_Context_;
		}

		/// <summary>
		/// Returns a fresh local reference to the File from the managed method, which the Java
		/// caller then owns.
		/// </summary>
		static IntPtr n_GetPatchDirectory_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetPatchDirectory (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='installTinker' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("installTinker", "(Ljava/lang/Object;)V", "")]
		public unsafe static void InstallTinker (global::Java.Lang.Object? p0)
		{
			// Calls the static one-argument installTinker overload, which accepts any Java object.
			const string __id = "installTinker.(Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// p0 is already a Java.Lang.Object, so its Handle is read without a cast; null is
				// sent as a zero handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='installTinker' and count(parameter)=6 and parameter[5][@type='com.tencent.bugly.beta.tinker.TinkerManager.TinkerPatchResultListener']]"
		[Register ("installTinker", "(Ljava/lang/Object;Ljava/lang/Object;Ljava/lang/Object;Ljava/lang/Object;Lcom/tencent/bugly/beta/tinker/TinkerManager$TinkerPatchResultListener;Ljava/lang/Object;)V", "")]
		public unsafe static void InstallTinker (global::Java.Lang.Object? p0, global::Java.Lang.Object? p1, global::Java.Lang.Object? p2, global::Java.Lang.Object? p3, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerPatchResultListener p4, global::Java.Lang.Object? p5)
		{
			// The six-argument static installTinker overload. Arguments go into indexes 0 to 5 in
			// the same order as the JNI signature; only the fifth is typed as a listener.
			const string __id = "installTinker.(Ljava/lang/Object;Ljava/lang/Object;Ljava/lang/Object;Ljava/lang/Object;Lcom/tencent/bugly/beta/tinker/TinkerManager$TinkerPatchResultListener;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : p2.Handle);
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : p3.Handle);
				// p4 is an interface, so it must be cast to reach Handle. A listener not derived
				// from Java.Lang.Object throws InvalidCastException here, before any Java call is
				// made.
				__args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				__args [5] = new JniArgumentValue (p5 == null ? IntPtr.Zero : p5.Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Every argument, including those sent as zero, is kept alive until the static
				// call returns.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
				GC.KeepAlive (p5);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='loadArmLibrary' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("loadArmLibrary", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe static void LoadArmLibrary (global::Android.Content.Context? p0, string? p1)
		{
			// Static call with a Context and a library string; the string gets a temporary
			// reference that is freed in finally.
			const string __id = "loadArmLibrary.(Landroid/content/Context;Ljava/lang/String;)V";
			var native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='loadArmV7Library' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("loadArmV7Library", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe static void LoadArmV7Library (global::Android.Content.Context? p0, string? p1)
		{
			// Same shape as LoadArmLibrary, but calls loadArmV7Library.
			const string __id = "loadArmV7Library.(Landroid/content/Context;Ljava/lang/String;)V";
			var native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='loadLibraryFromTinker' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("loadLibraryFromTinker", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public unsafe static bool LoadLibraryFromTinker (global::Android.Content.Context? p0, string? p1, string? p2)
		{
			// Static call with two strings. Each string gets its own temporary reference, and both
			// are freed after the boolean result is read.
			const string __id = "loadLibraryFromTinker.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z";
			var native_p1 = JNIEnv.NewString (p1);
			var native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				// Both temporary strings are freed whether the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='onApplyFailure' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onApplyFailure", "(Ljava/lang/String;)V", "GetOnApplyFailure_Ljava_lang_String_Handler")]
		public virtual unsafe void OnApplyFailure (string? p0)
		{
			// Instance method on the manager itself, separate from ITinkerListener.OnApplyFailure;
			// TinkerManager does not implement that interface. A managed subclass can override it,
			// and Java calls then arrive through the handler named in the Register attribute.
			const string __id = "onApplyFailure.(Ljava/lang/String;)V";
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static Delegate cb_onApplyFailure_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnApplyFailure_Ljava_lang_String_Handler ()
		{
			if (cb_onApplyFailure_Ljava_lang_String_ == null)
				cb_onApplyFailure_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnApplyFailure_Ljava_lang_String_);
			return cb_onApplyFailure_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls to onApplyFailure on a managed subclass come here; the string is copied and
		/// the managed method, or its override, runs.
		/// </summary>
		static void n_OnApplyFailure_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnApplyFailure (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='onApplySuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onApplySuccess", "(Ljava/lang/String;)V", "GetOnApplySuccess_Ljava_lang_String_Handler")]
		public virtual unsafe void OnApplySuccess (string? p0)
		{
			// Same marshaling as OnApplyFailure, for Java onApplySuccess.
			const string __id = "onApplySuccess.(Ljava/lang/String;)V";
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static Delegate cb_onApplySuccess_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnApplySuccess_Ljava_lang_String_Handler ()
		{
			if (cb_onApplySuccess_Ljava_lang_String_ == null)
				cb_onApplySuccess_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnApplySuccess_Ljava_lang_String_);
			return cb_onApplySuccess_Ljava_lang_String_;
		}

		static void n_OnApplySuccess_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnApplySuccess (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='onDownloadFailure' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onDownloadFailure", "(Ljava/lang/String;)V", "GetOnDownloadFailure_Ljava_lang_String_Handler")]
		public virtual unsafe void OnDownloadFailure (string? p0)
		{
			// Same marshaling as OnApplyFailure, for Java onDownloadFailure.
			const string __id = "onDownloadFailure.(Ljava/lang/String;)V";
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static Delegate cb_onDownloadFailure_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnDownloadFailure_Ljava_lang_String_Handler ()
		{
			if (cb_onDownloadFailure_Ljava_lang_String_ == null)
				cb_onDownloadFailure_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDownloadFailure_Ljava_lang_String_);
			return cb_onDownloadFailure_Ljava_lang_String_;
		}

		static void n_OnDownloadFailure_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDownloadFailure (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='onDownloadSuccess' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("onDownloadSuccess", "(Ljava/lang/String;Z)V", "GetOnDownloadSuccess_Ljava_lang_String_ZHandler")]
		public virtual unsafe void OnDownloadSuccess (string? p0, bool p1)
		{
			// ITinkerListener.OnDownloadSuccess takes one string, but this manager method also
			// takes a boolean, matching the Java signature "(Ljava/lang/String;Z)V".
			const string __id = "onDownloadSuccess.(Ljava/lang/String;Z)V";
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static Delegate cb_onDownloadSuccess_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetOnDownloadSuccess_Ljava_lang_String_ZHandler ()
		{
			if (cb_onDownloadSuccess_Ljava_lang_String_Z == null)
				cb_onDownloadSuccess_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_OnDownloadSuccess_Ljava_lang_String_Z);
			return cb_onDownloadSuccess_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Converts the string, passes the boolean on as received, and calls the managed
		/// two-argument method.
		/// </summary>
		static void n_OnDownloadSuccess_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDownloadSuccess (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='onPatchRollback' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onPatchRollback", "(Z)V", "GetOnPatchRollback_ZHandler")]
		public virtual unsafe void OnPatchRollback (bool p0)
		{
			// Also differs from the listener: this method takes a boolean, while
			// ITinkerListener.OnPatchRollback takes no arguments.
			const string __id = "onPatchRollback.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		static Delegate cb_onPatchRollback_Z;
#pragma warning disable 0169
		static Delegate GetOnPatchRollback_ZHandler ()
		{
			if (cb_onPatchRollback_Z == null)
				cb_onPatchRollback_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnPatchRollback_Z);
			return cb_onPatchRollback_Z;
		}

		static void n_OnPatchRollback_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPatchRollback (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='registJavaCrashHandler' and count(parameter)=0]"
		[Register ("registJavaCrashHandler", "()V", "")]
		public unsafe static void RegistJavaCrashHandler ()
		{
			// Static call with no arguments, so a null argument pointer is passed.
			const string __id = "registJavaCrashHandler.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='setTinkerReport' and count(parameter)=1 and parameter[1][@type='com.tencent.bugly.beta.tinker.TinkerReport.Reporter']]"
		[Register ("setTinkerReport", "(Lcom/tencent/bugly/beta/tinker/TinkerReport$Reporter;)V", "GetSetTinkerReport_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_Handler")]
		public virtual unsafe void SetTinkerReport (global::Com.Tencent.Bugly.Beta.Tinker.TinkerReport.IReporter? p0)
		{
			// Takes a TinkerReport.IReporter, a different type from the TinkerReport object stored
			// by the static TinkerReport property; the two are set separately.
			const string __id = "setTinkerReport.(Lcom/tencent/bugly/beta/tinker/TinkerReport$Reporter;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface value must be a Java.Lang.Object subclass for this cast to
				// succeed.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		static Delegate cb_setTinkerReport_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_;
#pragma warning disable 0169
		static Delegate GetSetTinkerReport_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_Handler ()
		{
			if (cb_setTinkerReport_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_ == null)
				cb_setTinkerReport_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTinkerReport_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_);
			return cb_setTinkerReport_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_;
		}

		/// <summary>
		/// Java calls to setTinkerReport on a managed subclass arrive here; the incoming reporter
		/// is wrapped without taking over the caller's reference.
		/// </summary>
		static void n_SetTinkerReport_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerReport.IReporter? p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerReport.IReporter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTinkerReport (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='setUpgradeRetryEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUpgradeRetryEnable", "(Z)V", "")]
		public unsafe static void SetUpgradeRetryEnable (bool p0)
		{
			// Static call passing a single boolean by value.
			const string __id = "setUpgradeRetryEnable.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/method[@name='unregistJavaCrashHandler' and count(parameter)=0]"
		[Register ("unregistJavaCrashHandler", "()V", "")]
		public unsafe static void UnregistJavaCrashHandler ()
		{
			// Static call with no arguments, paired by name with RegistJavaCrashHandler.
			const string __id = "unregistJavaCrashHandler.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		/// <summary>
		/// Weak reference to the one ITinkerListenerImplementor shared by all six events below;
		/// being weak, this field alone does not keep the implementor alive. Assigning
		/// TinkerListener directly does not touch this field, so it may still point to an
		/// implementor that is no longer the listener passed to Java.
		/// </summary>
		WeakReference? weak_implementor___SetTinkerListener;

		/// <summary>
		/// Adding a handler reuses the implementor in weak_implementor___SetTinkerListener if it is
		/// still alive. Otherwise a new one is made and passed to the TinkerListener setter, then
		/// the handler is attached to its OnApplyFailureHandler field. Removing detaches the
		/// handler; if __IsEmpty then reports no handlers in any of the six fields, TinkerListener
		/// is set to null. For example, adding ApplyFailure and then PatchStart installs the
		/// listener once, and removing ApplyFailure keeps it because PatchStart is still attached.
		/// </summary>
		public event global::System.EventHandler<ApplyFailureEventArgs> ApplyFailure {
			add { global::Java.Interop.EventHelper.AddEventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor> (ref weak_implementor___SetTinkerListener, __CreateITinkerListenerImplementor, __v => TinkerListener = __v, __h => __h.OnApplyFailureHandler += value); }
			remove { global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor> (ref weak_implementor___SetTinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor.__IsEmpty, __v => TinkerListener = null, __h => __h.OnApplyFailureHandler -= value); }
		}

		/// <summary>
		/// Shares the implementor with the other events, so adding a handler here does not replace
		/// a listener created for another event while that implementor is alive.
		/// </summary>
		public event global::System.EventHandler<ApplySuccessEventArgs> ApplySuccess {
			add { global::Java.Interop.EventHelper.AddEventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor> (ref weak_implementor___SetTinkerListener, __CreateITinkerListenerImplementor, __v => TinkerListener = __v, __h => __h.OnApplySuccessHandler += value); }
			remove { global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor> (ref weak_implementor___SetTinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor.__IsEmpty, __v => TinkerListener = null, __h => __h.OnApplySuccessHandler -= value); }
		}

		/// <summary>
		/// Same add and remove logic, using the implementor's OnDownloadFailureHandler field.
		/// </summary>
		public event global::System.EventHandler<DownloadFailureEventArgs> DownloadFailure {
			add { global::Java.Interop.EventHelper.AddEventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor> (ref weak_implementor___SetTinkerListener, __CreateITinkerListenerImplementor, __v => TinkerListener = __v, __h => __h.OnDownloadFailureHandler += value); }
			remove { global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor> (ref weak_implementor___SetTinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor.__IsEmpty, __v => TinkerListener = null, __h => __h.OnDownloadFailureHandler -= value); }
		}

		/// <summary>
		/// Same logic; handlers receive DownloadSuccessEventArgs built from the listener's
		/// one-string callback.
		/// </summary>
		public event global::System.EventHandler<DownloadSuccessEventArgs> DownloadSuccess {
			add { global::Java.Interop.EventHelper.AddEventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor> (ref weak_implementor___SetTinkerListener, __CreateITinkerListenerImplementor, __v => TinkerListener = __v, __h => __h.OnDownloadSuccessHandler += value); }
			remove { global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor> (ref weak_implementor___SetTinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor.__IsEmpty, __v => TinkerListener = null, __h => __h.OnDownloadSuccessHandler -= value); }
		}

		/// <summary>
		/// Uses a plain EventHandler because the listener's onPatchRollback passes no data.
		/// </summary>
		public event global::System.EventHandler PatchRollback {
			add { global::Java.Interop.EventHelper.AddEventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor> (ref weak_implementor___SetTinkerListener, __CreateITinkerListenerImplementor, __v => TinkerListener = __v, __h => __h.OnPatchRollbackHandler += value); }
			remove { global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor> (ref weak_implementor___SetTinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor.__IsEmpty, __v => TinkerListener = null, __h => __h.OnPatchRollbackHandler -= value); }
		}

		/// <summary>
		/// Last of the six events; removing its handler clears the Java listener only if the other
		/// five handler fields are also empty.
		/// </summary>
		public event global::System.EventHandler PatchStart {
			add { global::Java.Interop.EventHelper.AddEventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor> (ref weak_implementor___SetTinkerListener, __CreateITinkerListenerImplementor, __v => TinkerListener = __v, __h => __h.OnPatchStartHandler += value); }
			remove { global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor> (ref weak_implementor___SetTinkerListener, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor.__IsEmpty, __v => TinkerListener = null, __h => __h.OnPatchStartHandler -= value); }
		}

		/// <summary>
		/// Factory passed to EventHelper. It passes this manager as sender, so handlers receive the
		/// TinkerManager wrapper whose events they subscribed to.
		/// </summary>
		global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor __CreateITinkerListenerImplementor ()
		{
			return new global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListenerImplementor (this);
		}

		/// <summary>
		/// Shared lookup table for the Java TinkerManager class. It is created when the type
		/// initializes, so it is ready before any member above uses it, and it caches field and
		/// method IDs keyed by the "name.signature" strings.
		/// </summary>
		static readonly JniPeerMembers _members =             new XAPeerMembers ("com/tencent/bugly/beta/tinker/TinkerManager", typeof (TinkerManager));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']"
		[global::Android.Runtime.Register ("com/tencent/bugly/beta/tinker/TinkerManager$TinkerListener", DoNotGenerateAcw=true)]
		internal class ITinkerListenerInvoker : global::Java.Lang.Object, ITinkerListener {

			/// <summary>
			/// Global reference to the actual Java class of the wrapped listener, which may be a
			/// concrete implementing class rather than the interface. Method IDs are looked up
			/// against it, and it is released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hides the base GetObject so the result is typed as ITinkerListener; an already
			/// registered wrapper is returned if one exists.
			/// </summary>
			public static new ITinkerListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ITinkerListener> (handle, transfer);
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't currently support trimming static members; members are preserved by preserve.cs")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT doesn't currently support trimming static members; members are preserved by preserve.cs")]
			static IntPtr Validate (IntPtr handle)
			{
				// Runs before the base constructor stores the handle. A Java object that does not
				// implement TinkerManager$TinkerListener is rejected here with an
				// InvalidCastException naming its real class, instead of becoming a wrapper that
				// fails on later calls.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.tencent.bugly.beta.tinker.TinkerManager.TinkerListener"));
				return handle;
			}

			/// <summary>
			/// Frees the class reference first and zeroes it, so a second Dispose skips the delete
			/// instead of freeing the same global reference twice. The base then releases the
			/// object reference.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ITinkerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current
				// native frame. Promoting it to a global reference lets later calls on any thread
				// use it, and the local copy is then freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The interface's Register attributes name these static callbacks. They serve managed
			/// classes that implement ITinkerListener, letting Java call methods on such an object.
			/// </summary>
			static Delegate cb_onApplyFailure_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnApplyFailure_Ljava_lang_String_Handler ()
			{
				if (cb_onApplyFailure_Ljava_lang_String_ == null)
					cb_onApplyFailure_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnApplyFailure_Ljava_lang_String_);
				return cb_onApplyFailure_Ljava_lang_String_;
			}

			/// <summary>
			/// Finds the managed implementation for the Java object and calls its OnApplyFailure
			/// with a copied string. The ! tells the compiler the lookup is expected to return a
			/// non-null object.
			/// </summary>
			static void n_OnApplyFailure_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnApplyFailure (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker instance and looked up from class_ref on the first
			/// call; zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_onApplyFailure_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onApplyFailure' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			public unsafe void OnApplyFailure (string? p0)
			{
				// Calls Java onApplyFailure on the wrapped listener: it resolves the method ID
				// once, builds a temporary Java string, calls through JNI, and deletes the string.
				if (id_onApplyFailure_Ljava_lang_String_ == IntPtr.Zero)
					id_onApplyFailure_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onApplyFailure", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// A JValue array on the stack holds the single argument for the raw
				// CallVoidMethod.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (  Handle, id_onApplyFailure_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static Delegate cb_onApplySuccess_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnApplySuccess_Ljava_lang_String_Handler ()
			{
				if (cb_onApplySuccess_Ljava_lang_String_ == null)
					cb_onApplySuccess_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnApplySuccess_Ljava_lang_String_);
				return cb_onApplySuccess_Ljava_lang_String_;
			}

			/// <summary>
			/// Same dispatch as n_OnApplyFailure, for onApplySuccess.
			/// </summary>
			static void n_OnApplySuccess_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnApplySuccess (p0);
			}
#pragma warning restore 0169

			IntPtr id_onApplySuccess_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onApplySuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			public unsafe void OnApplySuccess (string? p0)
			{
				// Same as OnApplyFailure above, but calls the Java onApplySuccess method.
				if (id_onApplySuccess_Ljava_lang_String_ == IntPtr.Zero)
					id_onApplySuccess_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onApplySuccess", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (  Handle, id_onApplySuccess_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static Delegate cb_onDownloadFailure_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnDownloadFailure_Ljava_lang_String_Handler ()
			{
				if (cb_onDownloadFailure_Ljava_lang_String_ == null)
					cb_onDownloadFailure_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDownloadFailure_Ljava_lang_String_);
				return cb_onDownloadFailure_Ljava_lang_String_;
			}

			/// <summary>
			/// Same dispatch pattern, for onDownloadFailure.
			/// </summary>
			static void n_OnDownloadFailure_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnDownloadFailure (p0);
			}
#pragma warning restore 0169

			IntPtr id_onDownloadFailure_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onDownloadFailure' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			public unsafe void OnDownloadFailure (string? p0)
			{
				// Forwards to Java onDownloadFailure with a temporary Java string.
				if (id_onDownloadFailure_Ljava_lang_String_ == IntPtr.Zero)
					id_onDownloadFailure_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onDownloadFailure", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (  Handle, id_onDownloadFailure_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static Delegate cb_onDownloadSuccess_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnDownloadSuccess_Ljava_lang_String_Handler ()
			{
				if (cb_onDownloadSuccess_Ljava_lang_String_ == null)
					cb_onDownloadSuccess_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDownloadSuccess_Ljava_lang_String_);
				return cb_onDownloadSuccess_Ljava_lang_String_;
			}

			/// <summary>
			/// The listener's onDownloadSuccess carries only a string, so the one-argument managed
			/// method is called.
			/// </summary>
			static void n_OnDownloadSuccess_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnDownloadSuccess (p0);
			}
#pragma warning restore 0169

			IntPtr id_onDownloadSuccess_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onDownloadSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			public unsafe void OnDownloadSuccess (string? p0)
			{
				// Forwards to the one-string Java onDownloadSuccess, which differs from
				// TinkerManager's two-argument method.
				if (id_onDownloadSuccess_Ljava_lang_String_ == IntPtr.Zero)
					id_onDownloadSuccess_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onDownloadSuccess", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (  Handle, id_onDownloadSuccess_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static Delegate cb_onPatchRollback;
#pragma warning disable 0169
			static Delegate GetOnPatchRollbackHandler ()
			{
				if (cb_onPatchRollback == null)
					cb_onPatchRollback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPatchRollback);
				return cb_onPatchRollback;
			}

			/// <summary>
			/// No-argument callback: only the managed implementation has to be found before
			/// OnPatchRollback is called.
			/// </summary>
			static void n_OnPatchRollback (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnPatchRollback ();
			}
#pragma warning restore 0169

			IntPtr id_onPatchRollback;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onPatchRollback' and count(parameter)=0]"
			public unsafe void OnPatchRollback ()
			{
				// With no arguments there is nothing to allocate or free; only the method ID is
				// resolved on first use.
				if (id_onPatchRollback == IntPtr.Zero)
					id_onPatchRollback = JNIEnv.GetMethodID (class_ref, "onPatchRollback", "()V");
				JNIEnv.CallVoidMethod (  Handle, id_onPatchRollback);
			}

			static Delegate cb_onPatchStart;
#pragma warning disable 0169
			static Delegate GetOnPatchStartHandler ()
			{
				if (cb_onPatchStart == null)
					cb_onPatchStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPatchStart);
				return cb_onPatchStart;
			}

			/// <summary>
			/// No-argument callback for onPatchStart.
			/// </summary>
			static void n_OnPatchStart (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnPatchStart ();
			}
#pragma warning restore 0169

			IntPtr id_onPatchStart;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onPatchStart' and count(parameter)=0]"
			public unsafe void OnPatchStart ()
			{
				// Resolves onPatchStart once, then calls it with no arguments.
				if (id_onPatchStart == IntPtr.Zero)
					id_onPatchStart = JNIEnv.GetMethodID (class_ref, "onPatchStart", "()V");
				JNIEnv.CallVoidMethod (  Handle, id_onPatchStart);
			}

			/// <summary>
			/// Handle of the TinkerManager$TinkerListener interface itself, used by Validate; new
			/// hides the base class member of the same name.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't currently support trimming static members; members are preserved by preserve.cs")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT doesn't currently support trimming static members; members are preserved by preserve.cs")]
			static new IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns the table keyed to the interface name, not the TinkerManager table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't currently support trimming static members; members are preserved by preserve.cs")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT doesn't currently support trimming static members; members are preserved by preserve.cs")]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the wrapped object's own class rather than the interface class, matching the
			/// class used for the method lookups.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Lookup table for the listener interface, shared by every invoker instance.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/tinker/TinkerManager$TinkerListener", typeof (ITinkerListenerInvoker));
		}
		// event args - Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener.ApplyFailure
		public class ApplyFailureEventArgs : global::System.EventArgs {
			/// <summary>
			/// Carries the string from onApplyFailure to ApplyFailure handlers unchanged, including
			/// null.
			/// </summary>
			public ApplyFailureEventArgs (string? p0)
			{
				this.p0 = p0;
			}

			string? p0;
			/// <summary>
			/// Read-only access to the value given to the constructor.
			/// </summary>
			public string? ApplyFailureDetail {
				get { return p0; }
			}
		}

		// event args - Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener.ApplySuccess
		public class ApplySuccessEventArgs : global::System.EventArgs {
			/// <summary>
			/// Holds the onApplySuccess string for ApplySuccess handlers; it may be null.
			/// </summary>
			public ApplySuccessEventArgs (string? p0)
			{
				this.p0 = p0;
			}

			string? p0;
			public string? ApplySuccessDetail {
				get { return p0; }
			}
		}

		// event args - Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener.DownloadFailure
		public class DownloadFailureEventArgs : global::System.EventArgs {
			/// <summary>
			/// Holds the onDownloadFailure string for DownloadFailure handlers; it may be null.
			/// </summary>
			public DownloadFailureEventArgs (string? p0)
			{
				this.p0 = p0;
			}

			string? p0;
			public string? DownloadFailureDetail {
				get { return p0; }
			}
		}

		// event args - Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener.DownloadSuccess
		public class DownloadSuccessEventArgs : global::System.EventArgs {
			/// <summary>
			/// Holds the string from the listener's one-argument onDownloadSuccess for
			/// DownloadSuccess handlers.
			/// </summary>
			public DownloadSuccessEventArgs (string? p0)
			{
				this.p0 = p0;
			}

			string? p0;
			public string? DownloadSuccessDetail {
				get { return p0; }
			}
		}
		/// <summary>
		/// The runtime pairs this class with a Java class of this name that implements
		/// TinkerManager$TinkerListener and forwards its calls to the methods below. This is how
		/// Java listener callbacks become .NET events.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/tencent/bugly/beta/tinker/TinkerManager_TinkerListenerImplementor")]
		internal sealed class ITinkerListenerImplementor : global::Java.Lang.Object, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerListener {
			/// <summary>
			/// Object passed as sender to every handler: the TinkerManager that created this
			/// implementor.
			/// </summary>
			object sender;

			/// <summary>
			/// The Java peer exists before the constructor body runs. StartCreateInstance makes the
			/// Java object and passes its local reference to the base, and FinishCreateInstance
			/// then runs the no-argument Java constructor.
			/// </summary>
			public ITinkerListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/tencent/bugly/beta/tinker/TinkerManager_TinkerListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				// The sender is stored last, after the Java object exists.
				this.sender = sender;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onApplyFailure' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			public void OnApplyFailure (string? p0)
			{
				// Copying the field into a local first means a handler removed on another thread
				// between the null check and the call cannot cause a call through null.
				global::System.EventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ApplyFailureEventArgs>? __h = OnApplyFailureHandler;
				if (__h != null)
					__h (sender, new global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ApplyFailureEventArgs (p0));
			}

			/// <summary>
			/// A public field rather than an event, so the add and remove accessors in
			/// TinkerManager can combine and remove handlers through EventHelper.
			/// </summary>
			public global::System.EventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ApplyFailureEventArgs>? OnApplyFailureHandler;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onApplySuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			public void OnApplySuccess (string? p0)
			{
				// Same copy-then-check pattern as OnApplyFailure.
				global::System.EventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ApplySuccessEventArgs>? __h = OnApplySuccessHandler;
				if (__h != null)
					__h (sender, new global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ApplySuccessEventArgs (p0));
			}

			public global::System.EventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ApplySuccessEventArgs>? OnApplySuccessHandler;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onDownloadFailure' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			public void OnDownloadFailure (string? p0)
			{
				// Raises the DownloadFailure handlers with the string from Java.
				global::System.EventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.DownloadFailureEventArgs>? __h = OnDownloadFailureHandler;
				if (__h != null)
					__h (sender, new global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.DownloadFailureEventArgs (p0));
			}

			public global::System.EventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.DownloadFailureEventArgs>? OnDownloadFailureHandler;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onDownloadSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			public void OnDownloadSuccess (string? p0)
			{
				// Raises the DownloadSuccess handlers; a null string is passed through as is.
				global::System.EventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.DownloadSuccessEventArgs>? __h = OnDownloadSuccessHandler;
				if (__h != null)
					__h (sender, new global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.DownloadSuccessEventArgs (p0));
			}

			public global::System.EventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.DownloadSuccessEventArgs>? OnDownloadSuccessHandler;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onPatchRollback' and count(parameter)=0]"
			public void OnPatchRollback ()
			{
				// No data comes from Java, so a new empty EventArgs is passed each time.
				global::System.EventHandler? __h = OnPatchRollbackHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public global::System.EventHandler? OnPatchRollbackHandler;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onPatchStart' and count(parameter)=0]"
			public void OnPatchStart ()
			{
				// Same as OnPatchRollback, for the PatchStart handlers.
				global::System.EventHandler? __h = OnPatchStartHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public global::System.EventHandler? OnPatchStartHandler;
			/// <summary>
			/// Returns true only when all six handler fields are null; the event remove accessors
			/// use it to decide when to clear TinkerListener. For example, with only
			/// OnPatchStartHandler set, every earlier check passes and it returns false at the
			/// PatchStart check.
			/// </summary>
			internal static bool __IsEmpty (ITinkerListenerImplementor value)
			{
				if (value.OnApplyFailureHandler != null)
					return false;
				if (value.OnApplySuccessHandler != null)
					return false;
				if (value.OnDownloadFailureHandler != null)
					return false;
				if (value.OnDownloadSuccessHandler != null)
					return false;
				if (value.OnPatchRollbackHandler != null)
					return false;
				if (value.OnPatchStartHandler != null)
					return false;
				return true;
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerPatchResultListener']"
		[global::Android.Runtime.Register ("com/tencent/bugly/beta/tinker/TinkerManager$TinkerPatchResultListener", DoNotGenerateAcw=true)]
		internal class ITinkerPatchResultListenerInvoker : global::Java.Lang.Object, ITinkerPatchResultListener {

			/// <summary>
			/// Global reference to the real class of the wrapped result listener, used for method
			/// lookups and freed in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static new ITinkerPatchResultListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ITinkerPatchResultListener> (handle, transfer);
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't currently support trimming static members; members are preserved by preserve.cs")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT doesn't currently support trimming static members; members are preserved by preserve.cs")]
			static IntPtr Validate (IntPtr handle)
			{
				// Rejects objects that do not implement TinkerManager$TinkerPatchResultListener
				// before they are wrapped, naming the real class in the exception.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.tencent.bugly.beta.tinker.TinkerManager.TinkerPatchResultListener"));
				return handle;
			}

			/// <summary>
			/// Same order as the other invoker: free and zero the class reference, then let the
			/// base release the object.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ITinkerPatchResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Turns the object's class into a global reference so it outlives this native
				// frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onPatchResult_Lcom_tencent_tinker_lib_service_PatchResult_;
#pragma warning disable 0169
			static Delegate GetOnPatchResult_Lcom_tencent_tinker_lib_service_PatchResult_Handler ()
			{
				if (cb_onPatchResult_Lcom_tencent_tinker_lib_service_PatchResult_ == null)
					cb_onPatchResult_Lcom_tencent_tinker_lib_service_PatchResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPatchResult_Lcom_tencent_tinker_lib_service_PatchResult_);
				return cb_onPatchResult_Lcom_tencent_tinker_lib_service_PatchResult_;
			}

			/// <summary>
			/// Java calls onPatchResult on a managed implementation through here; the PatchResult
			/// is wrapped without taking over the caller's reference.
			/// </summary>
			static void n_OnPatchResult_Lcom_tencent_tinker_lib_service_PatchResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerPatchResultListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerPatchResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Tencent.Tinker.Lib.Service.PatchResult? p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Service.PatchResult> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnPatchResult (p0);
			}
#pragma warning restore 0169

			IntPtr id_onPatchResult_Lcom_tencent_tinker_lib_service_PatchResult_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerPatchResultListener']/method[@name='onPatchResult' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.lib.service.PatchResult']]"
			public unsafe void OnPatchResult (global::Com.Tencent.Tinker.Lib.Service.PatchResult? p0)
			{
				// Resolves onPatchResult once per instance, then calls it with the result's
				// handle, or zero for null.
				if (id_onPatchResult_Lcom_tencent_tinker_lib_service_PatchResult_ == IntPtr.Zero)
					id_onPatchResult_Lcom_tencent_tinker_lib_service_PatchResult_ = JNIEnv.GetMethodID (class_ref, "onPatchResult", "(Lcom/tencent/tinker/lib/service/PatchResult;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (  Handle, id_onPatchResult_Lcom_tencent_tinker_lib_service_PatchResult_, __args);
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't currently support trimming static members; members are preserved by preserve.cs")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT doesn't currently support trimming static members; members are preserved by preserve.cs")]
			static new IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't currently support trimming static members; members are preserved by preserve.cs")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT doesn't currently support trimming static members; members are preserved by preserve.cs")]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Lookup table keyed to the TinkerPatchResultListener interface name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/tinker/TinkerManager$TinkerPatchResultListener", typeof (ITinkerPatchResultListenerInvoker));
		}
		// event args - Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerPatchResultListener.TinkerPatchResult
		public class TinkerPatchResultEventArgs : global::System.EventArgs {
			/// <summary>
			/// Carries the PatchResult wrapper, or null, to handlers.
			/// </summary>
			public TinkerPatchResultEventArgs (global::Com.Tencent.Tinker.Lib.Service.PatchResult? p0)
			{
				this.p0 = p0;
			}

			global::Com.Tencent.Tinker.Lib.Service.PatchResult? p0;
			public global::Com.Tencent.Tinker.Lib.Service.PatchResult? PatchResult {
				get { return p0; }
			}
		}
		/// <summary>
		/// Paired with a Java class of this name that implements
		/// TinkerManager$TinkerPatchResultListener, so a Java onPatchResult call reaches
		/// OnPatchResult below and from there Handler.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/tencent/bugly/beta/tinker/TinkerManager_TinkerPatchResultListenerImplementor")]
		internal sealed class ITinkerPatchResultListenerImplementor : global::Java.Lang.Object, global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.ITinkerPatchResultListener {
			object sender;

			public ITinkerPatchResultListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/tencent/bugly/beta/tinker/TinkerManager_TinkerPatchResultListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the no-argument Java constructor on the peer made in the base call, before
				// the sender is stored.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerPatchResultListener']/method[@name='onPatchResult' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.lib.service.PatchResult']]"
			public void OnPatchResult (global::Com.Tencent.Tinker.Lib.Service.PatchResult? p0)
			{
				// Copies Handler into a local before the null check, so a concurrent removal
				// cannot clear it mid-call.
				global::System.EventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.TinkerPatchResultEventArgs>? __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.TinkerPatchResultEventArgs (p0));
			}

			public global::System.EventHandler<global::Com.Tencent.Bugly.Beta.Tinker.TinkerManager.TinkerPatchResultEventArgs>? Handler;
			/// <summary>
			/// Returns true when no handler is attached.
			/// </summary>
			internal static bool __IsEmpty (ITinkerPatchResultListenerImplementor value)
			{
				if (value.Handler != null)
					return false;
				return true;
			}
		}
	}
}

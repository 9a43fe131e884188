/*
 * Wraps a Java object that implements the upgrade-state listener interface so that managed code
 * can call its five one-boolean callbacks, and provides the static delegates that route those same
 * callbacks from Java into a managed implementation. Managed-to-Java calls validate the handle at
 * construction, keep a global reference to the object's runtime class, and look up each method ID
 * lazily on that class. Java-to-managed calls go through the n_ methods, which resolve the managed
 * peer and forward the boolean unchanged. Dispose must release the class reference before the base
 * object is torn down.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Bugly.Beta.Upgrade {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.beta.upgrade']/interface[@name='UpgradeStateListener']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/upgrade/UpgradeStateListener", DoNotGenerateAcw=true)]
	internal class IUpgradeStateListenerInvoker : global::Java.Lang.Object, IUpgradeStateListener {

		/// <summary>
		/// Peer member table keyed on the interface's Java name; java_class_ref reads the interface
		/// class handle from it, and Validate uses that handle for its instance check.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/upgrade/UpgradeStateListener", typeof (IUpgradeStateListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Hands out the concrete runtime class of the wrapped object, not the interface, so it
			// is the class that method IDs are resolved against.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance; it is zero until the constructor runs and again
		/// after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IUpgradeStateListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IUpgradeStateListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before any state is stored, so a handle of the
		/// wrong Java type fails with InvalidCastException naming its actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.tencent.bugly.beta.upgrade.UpgradeStateListener'.");
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it makes a second Dispose skip the delete instead of
		/// releasing the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class reference returned by GetObjectClass is local and expires with the current JNI
		/// frame, so it is promoted to a global reference and the local one is freed at once.
		/// </summary>
		public IUpgradeStateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onDownloadCompleted_Z;
		/// <summary>
		/// The delegate is static and built on first request, so every instance shares one delegate
		/// for onDownloadCompleted.
		/// </summary>
		static Delegate GetOnDownloadCompleted_ZHandler ()
		{
			if (cb_onDownloadCompleted_Z == null)
				cb_onDownloadCompleted_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_OnDownloadCompleted_Z));
			return cb_onDownloadCompleted_Z;
		}

		/// <summary>
		/// Entry point for a Java call into managed code; DoNotTransfer leaves ownership of
		/// native__this with the Java caller, and the resolved peer receives the boolean as passed.
		/// </summary>
		static void n_OnDownloadCompleted_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IUpgradeStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDownloadCompleted (p0);
		}

		/// <summary>
		/// Cached per instance and resolved on first call, so later calls skip the GetMethodID
		/// lookup on class_ref.
		/// </summary>
		IntPtr id_onDownloadCompleted_Z;
		public unsafe void OnDownloadCompleted (bool p0)
		{
			if (id_onDownloadCompleted_Z == IntPtr.Zero)
				id_onDownloadCompleted_Z = JNIEnv.GetMethodID (class_ref, "onDownloadCompleted", "(Z)V");
			// One stack slot matches the single boolean in the (Z)V signature; the call returns
			// nothing.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onDownloadCompleted_Z, __args);
		}

		static Delegate cb_onUpgradeFailed_Z;
		/// <summary>
		/// Same lazy, shared creation as the other handler getters, here for onUpgradeFailed.
		/// </summary>
		static Delegate GetOnUpgradeFailed_ZHandler ()
		{
			if (cb_onUpgradeFailed_Z == null)
				cb_onUpgradeFailed_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_OnUpgradeFailed_Z));
			return cb_onUpgradeFailed_Z;
		}

		static void n_OnUpgradeFailed_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IUpgradeStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUpgradeFailed (p0);
		}

		IntPtr id_onUpgradeFailed_Z;
		/// <summary>
		/// Forwards the flag to the Java object's onUpgradeFailed, resolving the method ID only on
		/// the first call.
		/// </summary>
		public unsafe void OnUpgradeFailed (bool p0)
		{
			if (id_onUpgradeFailed_Z == IntPtr.Zero)
				id_onUpgradeFailed_Z = JNIEnv.GetMethodID (class_ref, "onUpgradeFailed", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onUpgradeFailed_Z, __args);
		}

		static Delegate cb_onUpgradeNoVersion_Z;
		/// <summary>
		/// Creates the onUpgradeNoVersion delegate once and reuses it for later requests.
		/// </summary>
		static Delegate GetOnUpgradeNoVersion_ZHandler ()
		{
			if (cb_onUpgradeNoVersion_Z == null)
				cb_onUpgradeNoVersion_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_OnUpgradeNoVersion_Z));
			return cb_onUpgradeNoVersion_Z;
		}

		static void n_OnUpgradeNoVersion_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IUpgradeStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUpgradeNoVersion (p0);
		}

		IntPtr id_onUpgradeNoVersion_Z;
		public unsafe void OnUpgradeNoVersion (bool p0)
		{
			if (id_onUpgradeNoVersion_Z == IntPtr.Zero)
				id_onUpgradeNoVersion_Z = JNIEnv.GetMethodID (class_ref, "onUpgradeNoVersion", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onUpgradeNoVersion_Z, __args);
		}

		static Delegate cb_onUpgradeSuccess_Z;
		/// <summary>
		/// Creates the onUpgradeSuccess delegate once and reuses it for later requests.
		/// </summary>
		static Delegate GetOnUpgradeSuccess_ZHandler ()
		{
			if (cb_onUpgradeSuccess_Z == null)
				cb_onUpgradeSuccess_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_OnUpgradeSuccess_Z));
			return cb_onUpgradeSuccess_Z;
		}

		static void n_OnUpgradeSuccess_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IUpgradeStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUpgradeSuccess (p0);
		}

		IntPtr id_onUpgradeSuccess_Z;
		public unsafe void OnUpgradeSuccess (bool p0)
		{
			if (id_onUpgradeSuccess_Z == IntPtr.Zero)
				id_onUpgradeSuccess_Z = JNIEnv.GetMethodID (class_ref, "onUpgradeSuccess", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onUpgradeSuccess_Z, __args);
		}

		static Delegate cb_onUpgrading_Z;
		/// <summary>
		/// Creates the onUpgrading delegate once and reuses it for later requests.
		/// </summary>
		static Delegate GetOnUpgrading_ZHandler ()
		{
			if (cb_onUpgrading_Z == null)
				cb_onUpgrading_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_OnUpgrading_Z));
			return cb_onUpgrading_Z;
		}

		static void n_OnUpgrading_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IUpgradeStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUpgrading (p0);
		}

		IntPtr id_onUpgrading_Z;
		/// <summary>
		/// Forwards the flag to the Java object's onUpgrading; like the other four forwarding
		/// methods, it passes exactly one JValue.
		/// </summary>
		public unsafe void OnUpgrading (bool p0)
		{
			if (id_onUpgrading_Z == IntPtr.Zero)
				id_onUpgrading_Z = JNIEnv.GetMethodID (class_ref, "onUpgrading", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onUpgrading_Z, __args);
		}
	}
}

/*
 * Wraps the Java loader class that turns an application object into a result Intent, and lets
 * managed subclasses override that step. Managed callers reach Java through TryLoad. Java calls on
 * a managed subclass come back through the n_ method, which finds the managed peer and calls its
 * TryLoad override.
 */
using Android.Runtime;
using Com.Tencent.Tinker.Loader;
using Java.Interop;
using System;
using System.ComponentModel;

namespace Com.Tencent.Tinker.Loader
{

	[global::Android.Runtime.Register("com/tencent/tinker/loader/TinkerLoader", DoNotGenerateAcw=true)]
	public class TinkerLoader : global::Com.Tencent.Tinker.Loader.AbstractTinkerLoader {
		static readonly JniPeerMembers _members =				new XAPeerMembers ("com/tencent/tinker/loader/TinkerLoader", typeof (TinkerLoader));
		/// <summary>
		/// new hides the base loader's class_ref, so this returns this class's own handle from its
		/// member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected wrapping constructor used by the runtime and by subclasses for an existing
		/// Java object.
		/// </summary>
		protected TinkerLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe TinkerLoader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already set when Java built the object and activated this managed peer; then no
			// second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_tryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_;
		/// <summary>
		/// Java's native binding for tryLoad calls this getter; the delegate is built once and kept
		/// in a static field.
		/// </summary>
		static Delegate GetTryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_Handler ()
		{
			if (cb_tryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_ == null)
				cb_tryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_TryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_);
			return cb_tryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_;
		}

		static IntPtr n_TryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_app)
		{
			global::Com.Tencent.Tinker.Loader.TinkerLoader __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.TinkerLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Loader.App.TinkerApplication? app = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.App.TinkerApplication> (native_app, JniHandleOwnership.DoNotTransfer);
			// The Intent goes back to Java as a new local reference returned from the native call.
			return JNIEnv.ToLocalJniHandle (__this.TryLoad (app));
		}

		[Register ("tryLoad", "(Lcom/tencent/tinker/loader/app/TinkerApplication;)Landroid/content/Intent;", "GetTryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_Handler")]
		public override unsafe global::Android.Content.Intent? TryLoad (global::Com.Tencent.Tinker.Loader.App.TinkerApplication? app)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((app == null) ? IntPtr.Zero : ((global::Java.Lang.Object) app).Handle);
				// Calls tryLoad on this object's Java instance through the name-plus-signature
				// key.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("tryLoad.(Lcom/tencent/tinker/loader/app/TinkerApplication;)Landroid/content/Intent;", this, __args);
				// TransferLocalRef hands the returned local reference to the Intent wrapper, which
				// owns it from then on.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the application peer and its handle alive until the Java call returns.
				global::System.GC.KeepAlive (app);
			}
		}

	}
}

/*
 * Binds the Tinker Java class com/tencent/tinker/loader/AbstractTinkerLoader so a C# subclass can
 * implement tryLoad. A Java call to tryLoad reaches n_TryLoad through the lazily built handler
 * delegate; it wraps the receiver and the TinkerApplication, calls the managed TryLoad, and hands
 * the resulting Intent back as a JNI reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Loader {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.loader']/class[@name='AbstractTinkerLoader']"
	[global::Android.Runtime.Register ("com/tencent/tinker/loader/AbstractTinkerLoader", DoNotGenerateAcw=true)]
	public abstract class AbstractTinkerLoader : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the Java class, from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base type resolve members against this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this binding's level for virtual versus
		/// non-virtual dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Links the JNI class name to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/loader/AbstractTinkerLoader", typeof (AbstractTinkerLoader));

		/// <summary>
		/// Wraps an existing Java loader; transfer decides reference ownership.
		/// </summary>
		protected AbstractTinkerLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Keeps the tryLoad marshalling delegate once it has been created.
		/// </summary>
		static Delegate? cb_tryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_;
#pragma warning disable 0169
		/// <summary>
		/// Named in TryLoad's Register attribute; the runtime calls it when registering a managed
		/// override with Java.
		/// </summary>
		static Delegate GetTryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_Handler ()
		{
			// _JniMarshal_PPL_L fits n_TryLoad: env and this pointers, one object reference in,
			// one reference out.
			if (cb_tryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_ == null)
				cb_tryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_TryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_);
			return cb_tryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_;
		}

		static IntPtr n_TryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_app)
		{
			// DoNotTransfer keeps the Java caller as owner of these handles.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.AbstractTinkerLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var app = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.App.TinkerApplication> (native_app, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the returned Intent; a null
			// Intent becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.TryLoad (app));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader']/class[@name='AbstractTinkerLoader']/method[@name='tryLoad' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.loader.app.TinkerApplication']]"
		[Register ("tryLoad", "(Lcom/tencent/tinker/loader/app/TinkerApplication;)Landroid/content/Intent;", "GetTryLoad_Lcom_tencent_tinker_loader_app_TinkerApplication_Handler")]
		public abstract global::Android.Content.Intent? TryLoad (global::Com.Tencent.Tinker.Loader.App.TinkerApplication? app);
	}
}

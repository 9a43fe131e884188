/*
 * Binds the Java UpgradePatch class, a concrete AbstractPatch whose TryPatch can be called from
 * .NET and overridden in a managed subclass. Outgoing calls turn the temp patch path into a local
 * reference and invoke the Java tryPatch through _members. The threshold members decide whether
 * that call is virtual or non-virtual. Calls from Java reach n_TryPatch only through the delegate
 * that the connector method builds for an overriding subclass. That callback converts all three
 * JNI references to managed objects before calling the override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Lib.Patch {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.lib.patch']/class[@name='UpgradePatch']"
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/patch/UpgradePatch", DoNotGenerateAcw=true)]
	public partial class UpgradePatch : global::Com.Tencent.Tinker.Lib.Patch.AbstractPatch {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "member type didn't get preserved")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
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

		protected UpgradePatch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_tryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_;
#pragma warning disable 0169
		static Delegate GetTryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_Handler ()
		{
			if (cb_tryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_ == null)
				cb_tryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_TryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_);
			return cb_tryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_;
		}

		/// <summary>
		/// Every incoming reference is owned by the Java caller, hence DoNotTransfer for each
		/// conversion; the peers created here do not delete those references.
		/// </summary>
		static bool n_TryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_tempPatchPath, IntPtr native_patchResult)
		{
			global::Com.Tencent.Tinker.Lib.Patch.UpgradePatch __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Patch.UpgradePatch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			string? tempPatchPath = global::Android.Runtime.JNIEnv.GetString (native_tempPatchPath, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Lib.Service.PatchResult? patchResult = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Service.PatchResult> (native_patchResult, JniHandleOwnership.DoNotTransfer);
			// The ! operators only silence nullable warnings and do no check at run time, so a
			// null context, path or result coming from Java reaches the override as null.
			bool __ret = __this.TryPatch (context!, tempPatchPath!, patchResult!);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe UpgradePatch ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when Java built the object first and is now attaching this managed
			// peer.
			if (Handle != IntPtr.Zero)
				return;

			// Creation is split in two steps: the Java object is created for the class implied by
			// GetType(), the peer takes ownership of the reference, and FinishCreateInstance then
			// completes the no-argument construction.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
#pragma warning restore 0169

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/patch/UpgradePatch", typeof (UpgradePatch));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.patch']/class[@name='UpgradePatch']/method[@name='tryPatch' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.tencent.tinker.lib.service.PatchResult']]"
		[global::Android.Runtime.Register ("tryPatch", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/tinker/lib/service/PatchResult;)Z", "GetTryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_Handler")]
		public override unsafe bool TryPatch (global::Android.Content.Context? context, string? tempPatchPath, global::Com.Tencent.Tinker.Lib.Service.PatchResult? patchResult)
		{
			// Only the string needs its own local reference; context and patchResult are passed by
			// their existing peer references and only need KeepAlive.
			IntPtr native_tempPatchPath = JNIEnv.NewString (tempPatchPath);
			const string __id = "tryPatch.(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/tinker/lib/service/PatchResult;)Z";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (native_tempPatchPath);
				__args [2] = new JniArgumentValue (patchResult);
				// For a managed subclass calling base.TryPatch, this call goes non-virtually to
				// the Java UpgradePatch method and so does not re-enter the override; the boolean
				// result is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_tempPatchPath);
				// Both peers stay reachable until the Java call completes, so their references are
				// not released while Java is still using them.
				GC.KeepAlive (context);
				GC.KeepAlive (patchResult);
			}
		}
	}
}

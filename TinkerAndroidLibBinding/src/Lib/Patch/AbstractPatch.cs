/*
 * Binds the Tinker Java class com/tencent/tinker/lib/patch/AbstractPatch to an abstract managed
 * type, so a C# subclass can supply tryPatch. When Java calls tryPatch on such an object, the
 * runtime uses the cached handler delegate, which turns the JNI handles into managed objects and
 * calls the C# TryPatch override. Every JNI lookup here reads the one static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Lib.Patch {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.lib.patch']/class[@name='AbstractPatch']"
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/patch/AbstractPatch", DoNotGenerateAcw=true)]
	public abstract class AbstractPatch : global::Java.Lang.Object {

		/// <summary>
		/// The raw JNI handle of the bound Java class, read through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this type's member table, so method lookups resolve
		/// against AbstractPatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, marks where this binding sits in the hierarchy; the runtime compares
		/// an object's actual type with it to choose a virtual or a non-virtual Java call.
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
		/// Pairs the JNI class name with the managed type; the Java class is resolved on first use
		/// of JniPeerType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/patch/AbstractPatch", typeof (AbstractPatch));

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the JNI
		/// reference.
		/// </summary>
		protected AbstractPatch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the marshalling delegate after its first creation.
		/// </summary>
		static Delegate? cb_tryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on TryPatch names this method; the runtime calls it when it
		/// registers a subclass's override with Java.
		/// </summary>
		static Delegate GetTryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_Handler ()
		{
			// _JniMarshal_PPLLL_Z matches n_TryPatch: two pointers (JNI env and this), three
			// object references, and a boolean result.
			if (cb_tryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_ == null)
				cb_tryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_TryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_);
			return cb_tryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_;
		}

		static bool n_TryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_tempPatchPath, IntPtr native_patchResult)
		{
			// DoNotTransfer leaves each handle owned by the Java caller; the `!` relies on the
			// receiver always having a managed peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Patch.AbstractPatch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a .NET string.
			var tempPatchPath = JNIEnv.GetString (native_tempPatchPath, JniHandleOwnership.DoNotTransfer);
			var patchResult = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Service.PatchResult> (native_patchResult, JniHandleOwnership.DoNotTransfer);
			// The returned bool goes back to Java as tryPatch's boolean result.
			return __this.TryPatch (context, tempPatchPath, patchResult);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.patch']/class[@name='AbstractPatch']/method[@name='tryPatch' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.tencent.tinker.lib.service.PatchResult']]"
		[Register ("tryPatch", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/tinker/lib/service/PatchResult;)Z", "GetTryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_Handler")]
		public abstract bool TryPatch (global::Android.Content.Context? context, string? tempPatchPath, global::Com.Tencent.Tinker.Lib.Service.PatchResult? patchResult);
	}
}

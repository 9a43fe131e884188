/*
 * Wraps the Java default patch listener so .NET code can construct it, call its patch checks and
 * override them in a subclass. Outgoing calls go through _members, and the threshold members
 * decide between virtual and non-virtual dispatch. Calls from Java into an overriding managed
 * subclass come back through the static n_ callbacks, which find the managed peer and invoke the
 * virtual method. The protected Context property reads and writes the Java object's context field
 * directly; nothing is cached on the managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Lib.Listener {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.lib.listener']/class[@name='DefaultPatchListener']"
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/listener/DefaultPatchListener", DoNotGenerateAcw=true)]
	public partial class DefaultPatchListener : global::Java.Lang.Object, global::Com.Tencent.Tinker.Lib.Listener.IPatchListener {

		/// <summary>
		/// Each get returns a peer for whatever the Java field holds at that moment;
		/// TransferLocalRef hands the local reference from the field read over to that peer, so it
		/// is not left behind.
		/// </summary>
		[global::Android.Runtime.Register ("context")]
		protected global::Android.Content.Context? Context {
			get {
				const string __id = "context.Landroid/content/Context;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "context.Landroid/content/Context;";
				// The setter makes its own local reference to value and deletes it after the
				// write; the Java field then holds the object independently of that reference.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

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

		protected DefaultPatchListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

#pragma warning disable 0169
		[global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DefaultPatchListener (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero when Java created this object first and is now attaching its managed peer;
			// returning early avoids building a second Java listener.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context);
				// The same argument array is passed to both creation steps, so the (Context)
				// constructor signature and its argument stay consistent between them.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps context's peer reachable until construction ends, even if a step throws.
				GC.KeepAlive (context);
			}
		}
#pragma warning restore 0169

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/listener/DefaultPatchListener", typeof (DefaultPatchListener));

		/// <summary>
		/// Cached delegate for the Java onPatchReceived callback, built once on first request and
		/// reused afterwards.
		/// </summary>
		static Delegate? cb_onPatchReceived_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on OnPatchReceived; the runtime asks for it when a
		/// managed subclass overrides that method, and registers the returned function for the Java
		/// side.
		/// </summary>
		static Delegate GetOnPatchReceived_Ljava_lang_String_Handler ()
		{
			if (cb_onPatchReceived_Ljava_lang_String_ == null)
				cb_onPatchReceived_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_OnPatchReceived_Ljava_lang_String_);
			return cb_onPatchReceived_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java calls onPatchReceived on an object with a managed override. It
		/// finds the managed peer without taking ownership of its reference and turns the Java
		/// string into a managed one. It then dispatches virtually so the override runs, and its
		/// int result goes straight back to Java.
		/// </summary>
		static int n_OnPatchReceived_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
		{
			global::Com.Tencent.Tinker.Lib.Listener.DefaultPatchListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Listener.DefaultPatchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? path = JNIEnv.GetString (native_path, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.OnPatchReceived (path);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.listener']/class[@name='DefaultPatchListener']/method[@name='onPatchReceived' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onPatchReceived", "(Ljava/lang/String;)I", "GetOnPatchReceived_Ljava_lang_String_Handler")]
		public virtual unsafe int OnPatchReceived (string? path)
		{
			IntPtr native_path = JNIEnv.NewString (path);
			const string __id = "onPatchReceived.(Ljava/lang/String;)I";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				// If this object's type is exactly DefaultPatchListener, this is a normal virtual
				// Java call. For a managed subclass calling base.OnPatchReceived it becomes a
				// non-virtual call to the Java implementation, which stops Java from re-entering
				// the managed override endlessly.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
			}
		}

		/// <summary>
		/// Same lazy-delegate scheme as for onPatchReceived, here for the two-string patchCheck
		/// callback.
		/// </summary>
		static Delegate? cb_patchCheck_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPatchCheck_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_patchCheck_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_patchCheck_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_PatchCheck_Ljava_lang_String_Ljava_lang_String_);
			return cb_patchCheck_Ljava_lang_String_Ljava_lang_String_;
		}

		static int n_PatchCheck_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_path, IntPtr native_patchMd5)
		{
			global::Com.Tencent.Tinker.Lib.Listener.DefaultPatchListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Listener.DefaultPatchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? path = JNIEnv.GetString (native_path, JniHandleOwnership.DoNotTransfer);
			// Both Java strings are read without taking ownership, because those references belong
			// to the JNI frame of the incoming call.
			string? patchMd5 = JNIEnv.GetString (native_patchMd5, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.PatchCheck (path, patchMd5);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.listener']/class[@name='DefaultPatchListener']/method[@name='patchCheck' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("patchCheck", "(Ljava/lang/String;Ljava/lang/String;)I", "GetPatchCheck_Ljava_lang_String_Ljava_lang_String_Handler")]
		protected virtual unsafe int PatchCheck (string? path, string? patchMd5)
		{
			// Two local references, both released in finally; the returned int is whatever the
			// Java patchCheck computes, with the same virtual or non-virtual choice as
			// OnPatchReceived.
			IntPtr native_path = JNIEnv.NewString (path);
			IntPtr native_patchMd5 = JNIEnv.NewString (patchMd5);
			const string __id = "patchCheck.(Ljava/lang/String;Ljava/lang/String;)I";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_path);
				__args [1] = new JniArgumentValue (native_patchMd5);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
				JNIEnv.DeleteLocalRef (native_patchMd5);
			}
		}
	}
}

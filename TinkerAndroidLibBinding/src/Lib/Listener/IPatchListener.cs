/*
 * Declares the managed view of the Java PatchListener interface and two classes that link it with
 * Java. IPatchListenerInvoker wraps a Java object that implements the interface. It checks the
 * object's type on construction, holds a global reference to its class and calls onPatchReceived
 * through raw JNI. IPatchListenerImplementor goes the other way: it creates a Java object whose
 * onPatchReceived forwards to a managed PatchHandler delegate.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;


namespace Com.Tencent.Tinker.Lib.Listener {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.tinker.lib.listener']/interface[@name='PatchListener']"
	[Register ("com/tencent/tinker/lib/listener/PatchListener", "", "Com.Tencent.Tinker.Lib.Listener.IPatchListenerInvoker")]
	public interface IPatchListener : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.listener']/interface[@name='PatchListener']/method[@name='onPatchReceived' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onPatchReceived", "(Ljava/lang/String;)I", "")]
		int OnPatchReceived (string? p0);

	}

	[global::Android.Runtime.Register ("com/tencent/tinker/lib/listener/PatchListener", DoNotGenerateAcw=true)]
	internal class IPatchListenerInvoker : global::Java.Lang.Object, IPatchListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/listener/PatchListener", typeof (IPatchListenerInvoker));

		/// <summary>
		/// Class handle of the PatchListener interface itself, used only by Validate; the
		/// per-instance class_ref field holds the wrapped object's concrete class instead.
		/// </summary>
		static nint java_class_ref => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "member type didn't get preserved")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Unlike the other bindings, the threshold class here is the wrapped object's own
			// class, set in the constructor and reset to zero by Dispose.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IPatchListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPatchListener> (handle, transfer)!;
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor because it is evaluated as the base argument, so an
			// object that does not implement PatchListener is rejected before any peer is created.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.tencent.tinker.lib.listener.PatchListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing class_ref after deleting it means a second Dispose skips the delete instead
			// of freeing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPatchListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global reference that lasts as long as the wrapper,
			// and the local one is released.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onPatchReceived_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnPatchReceived_Ljava_lang_String_Handler ()
		{
			if (cb_onPatchReceived_Ljava_lang_String_ == null)
				cb_onPatchReceived_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_OnPatchReceived_Ljava_lang_String_);
			return cb_onPatchReceived_Ljava_lang_String_;
		}

		static int n_OnPatchReceived_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Tinker.Lib.Listener.IPatchListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Listener.IPatchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.OnPatchReceived (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID is looked up on the first call and reused afterwards; it is stored per
		/// instance because it is resolved against this instance's class_ref.
		/// </summary>
		IntPtr id_onPatchReceived_Ljava_lang_String_;
		public unsafe int OnPatchReceived (string? p0)
		{
			if (id_onPatchReceived_Ljava_lang_String_ == IntPtr.Zero)
				id_onPatchReceived_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPatchReceived", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __ret = JNIEnv.CallIntMethod (Handle, id_onPatchReceived_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

	}

	[global::Android.Runtime.Register ("mono/com/tencent/tinker/lib/listener/PatchListenerImplementor")]
	internal sealed class IPatchListenerImplementor : global::Java.Lang.Object, IPatchListener {

		public IPatchListenerImplementor ()
			: base (
				JNIEnv.StartCreateInstance ("mono/com/tencent/tinker/lib/listener/PatchListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
		}

		public PatchHandler? Handler;

		public int OnPatchReceived (string? p0)
		{
			// With no Handler attached, the Java caller receives default(int), which is 0.
			return Handler == null ? default : Handler (p0);
		}

		/// <summary>
		/// True when no handler is attached to the implementor.
		/// </summary>
		internal static bool __IsEmpty (IPatchListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}

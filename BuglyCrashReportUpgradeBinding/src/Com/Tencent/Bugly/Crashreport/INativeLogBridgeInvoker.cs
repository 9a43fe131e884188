/*
 * Wraps any Java object that implements com/tencent/bugly/crashreport/b so managed code can use it
 * through INativeLogBridge. The constructor first checks the object's type, then keeps a global
 * reference to the object's runtime class. Each member looks up its Java method ID on that class
 * the first time it runs and keeps the ID in a per-instance field. The static n_ callbacks work in
 * the other direction: they turn Java handles into managed values and pass them to an
 * INativeLogBridge implementation. Dispose releases the class reference.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Bugly.Crashreport
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.crashreport']/interface[@name='b']"
	[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/b", DoNotGenerateAcw=true)]
	internal class INativeLogBridgeInvoker : global::Java.Lang.Object, global::Com.Tencent.Bugly.Crashreport.INativeLogBridge {
		/// <summary>
		/// Static peer table for the interface's Java type. It supplies java_class_ref for the type
		/// check and ManagedPeerType for ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/crashreport/b", typeof (INativeLogBridgeInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor creates it,
		/// Dispose deletes it, and every method ID lookup uses it.
		/// </summary>
		IntPtr class_ref;
		static Delegate? cb_getLogFromNative;
#pragma warning disable 0169
		static Delegate GetGetLogFromNativeHandler ()
		{
			if (cb_getLogFromNative is null)
				cb_getLogFromNative = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogFromNative);
			return cb_getLogFromNative;
		}
		
		/// <summary>
		/// The string from NewString is a new local reference, returned to Java as the property
		/// value.
		/// </summary>
		static IntPtr n_GetLogFromNative (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Bugly.Crashreport.INativeLogBridge? __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.INativeLogBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.LogFromNative);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Zero until LogFromNative is first read; after that this instance reuses the looked-up
		/// method ID.
		/// </summary>
		IntPtr id_getLogFromNative;
		public unsafe string? LogFromNative {
			get {
				if (id_getLogFromNative == IntPtr.Zero)
					id_getLogFromNative = JNIEnv.GetMethodID (class_ref, "getLogFromNative", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString free the local reference to the returned Java
				// string after copying it.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLogFromNative), JniHandleOwnership.TransferLocalRef);
			}
		}
		
		static Delegate? cb_appendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAppendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_appendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ is null)
				cb_appendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_AppendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_appendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}
		
		/// <summary>
		/// Converts each incoming Java string with DoNotTransfer, so the caller's references stay
		/// with JNI for the length of the call.
		/// </summary>
		static bool n_AppendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Tencent.Bugly.Crashreport.INativeLogBridge? __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.INativeLogBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.AppendLogToNative (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Cached method ID for appendLogToNative, looked up by name and the (String, String,
		/// String) boolean signature on first call.
		/// </summary>
		IntPtr id_appendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		public unsafe bool AppendLogToNative (string? p0, string? p1, string? p2)
		{
			if (id_appendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_appendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "appendLogToNative", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z");
			// Each string gets its own local reference. All three are deleted after the boolean
			// result has been read.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_appendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}
		
		static Delegate? cb_setNativeIsAppForeground_Z;
#pragma warning disable 0169
		static Delegate GetSetNativeIsAppForeground_ZHandler ()
		{
			if (cb_setNativeIsAppForeground_Z is null)
				cb_setNativeIsAppForeground_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_SetNativeIsAppForeground_Z);
			return cb_setNativeIsAppForeground_Z;
		}
		
		/// <summary>
		/// Passes the boolean from Java to the implementation and returns its boolean result
		/// unchanged.
		/// </summary>
		static bool n_SetNativeIsAppForeground_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Tencent.Bugly.Crashreport.INativeLogBridge? __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.INativeLogBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SetNativeIsAppForeground (p0);
			return __ret;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Cached method ID for setNativeIsAppForeground, whose signature (Z)Z takes a boolean and
		/// returns one.
		/// </summary>
		IntPtr id_setNativeIsAppForeground_Z;
		public unsafe bool SetNativeIsAppForeground (bool p0)
		{
			if (id_setNativeIsAppForeground_Z == IntPtr.Zero)
				id_setNativeIsAppForeground_Z = JNIEnv.GetMethodID (class_ref, "setNativeIsAppForeground", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setNativeIsAppForeground_Z, __args);
			return __ret;
		}
		
		/// <summary>
		/// Class handle of the interface type itself, unlike class_ref, which is the runtime class
		/// of the wrapped instance.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}
		
		/// <summary>
		/// Returns the instance's runtime class rather than the interface class, since the Java
		/// methods are looked up on that class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Returns the managed peer for a handle, typed as INativeLogBridge; transfer decides who
		/// owns the handle.
		/// </summary>
		public static global::Com.Tencent.Bugly.Crashreport.INativeLogBridge GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.INativeLogBridge> (handle, transfer)!;
		}
		
		/// <summary>
		/// Runs inside the base constructor call, before any wrapper state exists. A handle to an
		/// object that is not an instance of the interface throws InvalidCastException naming the
		/// object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tencent.bugly.crashreport.b"));
			return handle;
		}
		
		/// <summary>
		/// Deletes the global class reference once and then zeroes it, so a second Dispose skips
		/// the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public INativeLogBridgeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current native
			// frame. It is therefore promoted to a global reference and the local one deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}

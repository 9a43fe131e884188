/*
 * Wraps a Java object of type m, handed over as a raw JNI handle, so managed code can call it
 * through the ICrashDataHandler interface. Each interface method looks up a JNI method ID on the
 * object's runtime class the first time it runs, caches the ID in an instance field, marshals its
 * arguments into a JValue array, and makes the call. The static n_ methods go the other way: a
 * Java call arrives with raw handles, the managed peer is resolved, its arguments are converted,
 * and the matching interface method runs. The class reference taken in the constructor is shared
 * by every method ID lookup, so it must stay live until Dispose.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Bugly.Crashreport.Crash {

	/// <java-name>
	/// com/tencent/bugly/crashreport/crash/m
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/crash/m", DoNotGenerateAcw=true)]
	internal class ICrashDataHandlerInvoker : global::Java.Lang.Object, global::Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandler {

		/// <summary>
		/// Peer metadata bound to the Java class name; java_class_ref and JniPeerMembers both read
		/// from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/crashreport/crash/m", typeof (ICrashDataHandlerInvoker));

		/// <summary>
		/// Reference to the declared class m itself, used only by Validate, unlike class_ref, which
		/// holds the instance's concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the concrete runtime class held in class_ref, not the static class m.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped instance's concrete class, created in the constructor
		/// and released in Dispose; every GetMethodID call below resolves against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the existing managed peer for the handle, or creates one, with the ownership
		/// rule given by transfer.
		/// </summary>
		public static global::Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandler GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandler> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor argument, so a handle that is not an instance of m
		/// throws InvalidCastException before any peer is created or any reference is taken.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.tencent.bugly.crashreport.crash.m"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference only when one exists and then zeroes the field, so a
		/// second Dispose call does not delete it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Takes the object's class as a local reference, promotes it to a global one that stays
		/// valid across JNI calls and threads, and then drops the local reference so the local
		/// reference table does not fill up.
		/// </summary>
		public ICrashDataHandlerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate cached lazily on first request so the native registration for Java method
		/// a(boolean) reuses a single wrapper.
		/// </summary>
		static Delegate cb_a_Z;
		static Delegate GetA_ZHandler ()
		{
			if (cb_a_Z == null)
				cb_a_Z = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_A_Z);
			return cb_a_Z;
		}

		/// <summary>
		/// Java-to-managed entry for a(Z)Z: resolves the peer without taking ownership of the
		/// handle and forwards the flag to EvaluateFlag.
		/// </summary>
		static bool n_A_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandler> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).EvaluateFlag (p0);
		}

		/// <summary>
		/// Method ID cached per instance; zero means not yet looked up.
		/// </summary>
		IntPtr id_a_Z;
		/// <summary>
		/// Calls Java method a with signature (Z)Z on the wrapped object and returns its boolean
		/// result unchanged.
		/// </summary>
		public unsafe bool EvaluateFlag (bool p0)
		{
			if (id_a_Z == IntPtr.Zero)
				id_a_Z = JNIEnv.GetMethodID (class_ref, "a", "(Z)Z");
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod  (Handle, id_a_Z, __args);
		}

		/// <summary>
		/// Cached delegate for the Java overload a(boolean, String, String, String, int, long) that
		/// returns a String.
		/// </summary>
		static Delegate cb_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ;
		static Delegate GetA_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJHandler ()
		{
			if (cb_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ == null)
				cb_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLLIJ_L) n_A_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ);
			return cb_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ;
		}

		/// <summary>
		/// Converts the three string handles without taking ownership, since the caller still owns
		/// them, then converts the managed return value to a new Java string that is handed back as
		/// the return value.
		/// </summary>
		static IntPtr n_A_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, long p5)
		{
			global::Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandler __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandler> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p3 = global::Android.Runtime.JNIEnv.GetString (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.BuildReport (p0, p1, p2, p3, p4, p5));
		}

		/// <summary>
		/// Cached ID for the six-argument a overload; the descriptor below tells it apart from the
		/// other two overloads named a.
		/// </summary>
		IntPtr id_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ;
		/// <summary>
		/// Builds one local Java string for each of p1 to p3 and packs six JValue slots in order:
		/// flag, three strings, int, long. It then converts the returned Java string to a managed
		/// string, which also releases that returned local reference.
		/// </summary>
		public unsafe string BuildReport (bool p0, string p1, string p2, string p3, int p4, long p5)
		{
			if (id_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ == IntPtr.Zero)
				id_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ = JNIEnv.GetMethodID (class_ref, "a", "(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;IJ)Ljava/lang/String;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			var __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			// TransferLocalRef lets GetString delete the result's local reference once the text
			// has been copied out.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ, __args), JniHandleOwnership.TransferLocalRef);
			// The argument strings are deleted only after the call returns, because Java reads
			// them during the call.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the twelve-argument a overload that returns boolean.
		/// </summary>
		static Delegate cb_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IJLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetA_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IJLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IJLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IJLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLLLIJLLLLL_Z) n_A_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IJLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IJLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Nine of the twelve parameters are string handles, p1 to p4 and p7 to p11; p0, p5 and p6
		/// arrive as JNI primitives and pass straight through to ValidateReport.
		/// </summary>
		static bool n_A_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IJLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, int p5, long p6, IntPtr native_p7, IntPtr native_p8, IntPtr native_p9, IntPtr native_p10, IntPtr native_p11)
		{
			global::Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandler __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandler> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p3 = global::Android.Runtime.JNIEnv.GetString (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p4 = global::Android.Runtime.JNIEnv.GetString (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p7 = global::Android.Runtime.JNIEnv.GetString (native_p7, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p8 = global::Android.Runtime.JNIEnv.GetString (native_p8, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p9 = global::Android.Runtime.JNIEnv.GetString (native_p9, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p10 = global::Android.Runtime.JNIEnv.GetString (native_p10, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p11 = global::Android.Runtime.JNIEnv.GetString (native_p11, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ValidateReport (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the Java method b(boolean), which returns void.
		/// </summary>
		static Delegate cb_b_Z;
#pragma warning disable 0169
		static Delegate GetB_ZHandler ()
		{
			if (cb_b_Z == null)
				cb_b_Z = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_B_Z);
			return cb_b_Z;
		}

		/// <summary>
		/// Java-to-managed entry for b(Z)V: resolves the peer and forwards the flag to ResetFlag.
		/// </summary>
		static void n_B_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandler> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ResetFlag (p0);
		}
#pragma warning restore 0169

		IntPtr id_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IJLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// The JValue array keeps Java's parameter order. Slot 0 holds the bool, slots 1 to 4 hold
		/// strings, slot 5 the int, slot 6 the long, and slots 7 to 11 strings, which matches the
		/// descriptor (Z, four String, I, J, five String)Z.
		/// </summary>
		public unsafe bool ValidateReport (bool p0, string p1, string p2, string p3, string p4, int p5, long p6, string p7, string p8, string p9, string p10, string p11)
		{
			if (id_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IJLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IJLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "a", "(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IJLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p7 = JNIEnv.NewString (p7);
			IntPtr native_p8 = JNIEnv.NewString (p8);
			IntPtr native_p9 = JNIEnv.NewString (p9);
			IntPtr native_p10 = JNIEnv.NewString (p10);
			IntPtr native_p11 = JNIEnv.NewString (p11);
			var __args = stackalloc JValue [12];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (native_p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (p6);
			__args [7] = new JValue (native_p7);
			__args [8] = new JValue (native_p8);
			__args [9] = new JValue (native_p9);
			__args [10] = new JValue (native_p10);
			__args [11] = new JValue (native_p11);
			// The boolean is returned directly, so no result reference needs to be released; only
			// the nine argument strings are deleted afterwards.
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_a_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IJLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p7);
			JNIEnv.DeleteLocalRef (native_p8);
			JNIEnv.DeleteLocalRef (native_p9);
			JNIEnv.DeleteLocalRef (native_p10);
			JNIEnv.DeleteLocalRef (native_p11);
			return __ret;
		}

		/// <summary>
		/// Cached ID for b(Z)V, separate from the ID for the six-argument b overload.
		/// </summary>
		IntPtr id_b_Z;
		/// <summary>
		/// Calls Java method b with the flag; nothing is returned.
		/// </summary>
		public unsafe void ResetFlag (bool p0)
		{
			if (id_b_Z == IntPtr.Zero)
				id_b_Z = JNIEnv.GetMethodID (class_ref, "b", "(Z)V");
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_b_Z, __args);
		}

		/// <summary>
		/// This handler reuses the _JniMarshal_PPZLLLIJ_L delegate shape from the a overload,
		/// because an object return type, here a byte array, is passed as a handle just like a
		/// string.
		/// </summary>
		static Delegate cb_b_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ;
		static Delegate GetB_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJHandler ()
		{
			if (cb_b_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ == null)
				cb_b_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLLIJ_L) n_B_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ);
			return cb_b_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ;
		}

		/// <summary>
		/// Returns a new Java byte array built from the managed result of ExportReportBytes.
		/// </summary>
		static IntPtr n_B_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, long p5)
		{
			global::Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandler __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandler> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p3 = global::Android.Runtime.JNIEnv.GetString (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewArray (__this.ExportReportBytes (p0, p1, p2, p3, p4, p5));
		}

		/// <summary>
		/// Cached ID for the six-argument b overload whose descriptor ends in [B.
		/// </summary>
		IntPtr id_b_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ;
		/// <summary>
		/// Marshals the same six-slot layout as BuildReport, but copies the returned Java byte
		/// array into a managed byte[] through GetArray with the element type byte.
		/// </summary>
		public unsafe byte[] ExportReportBytes (bool p0, string p1, string p2, string p3, int p4, long p5)
		{
			if (id_b_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ == IntPtr.Zero)
				id_b_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ = JNIEnv.GetMethodID (class_ref, "b", "(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;IJ)[B");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			var __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			// TransferLocalRef releases the returned array's local reference after its contents
			// are copied, and the three argument strings are freed after that.
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_b_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJ, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			return __ret;
		}
	}
}

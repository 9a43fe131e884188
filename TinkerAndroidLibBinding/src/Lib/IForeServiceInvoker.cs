/*
 * Wraps a Java object that implements IForeService but has no managed class, so managed code can
 * call startme and asBinder on it. The constructor first checks that the handle is an IForeService
 * instance. It then keeps a global reference to the object's runtime class in class_ref. Method
 * IDs are looked up on that class on first use and cached per instance, and Dispose releases the
 * global reference. The static n_ methods and their cached delegates let Java calls reach a
 * managed IForeService.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Tinker.Lib
{
	/// <java-name>
	/// com/tencent/tinker/lib/IForeService
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/IForeService", DoNotGenerateAcw=true)]
	internal class IForeServiceInvoker : global::Java.Lang.Object, global::Com.Tencent.Tinker.Lib.IForeService {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, not to the interface.
		/// ThresholdClass and the method ID lookups use it, and it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The IForeService interface class itself. Only Validate uses it, for the instance-of
		/// check.
		/// </summary>
		private static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/IForeService", typeof (IForeServiceInvoker));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling members annotated with " +
			"'RequiresUnreferencedCodeAttribute' may break functionality when trimming application code",
			Justification = "https://github.com/xamarin/xamarin-android/issues/6962")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling members annotated with " +
			"'RequiresUnreferencedCodeAttribute' may break functionality when trimming application code",
			Justification = "https://github.com/xamarin/xamarin-android/issues/6962")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling members annotated with " +
			"'RequiresUnreferencedCodeAttribute' may break functionality when trimming application code",
			Justification = "https://github.com/xamarin/xamarin-android/issues/6962")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the inherited GetObject. It returns the handle as an IForeService, and transfer
		/// decides ownership.
		/// </summary>
		public static new global::Com.Tencent.Tinker.Lib.IForeService GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.IForeService> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException before any peer is bound. The message names the object's actual
		/// Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
						"com.tencent.tinker.lib.IForeService"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// class_ref is zeroed after it is deleted, so a second Dispose does not delete it
			// again.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IForeServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one and the
			// local is deleted, so the class stays valid for the wrapper's whole life.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_startme;
#pragma warning disable 0169
		static Delegate GetStartmeHandler ()
		{
			if (cb_startme == null)
				cb_startme = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Startme);
			return cb_startme;
		}

		static void n_Startme (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Tinker.Lib.IForeService __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.IForeService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Startme ();
		}
#pragma warning restore 0169

		IntPtr id_startme;
		public unsafe void Startme ()
		{
			// The ID is looked up once per instance on the object's runtime class, then reused on
			// later calls.
			if (id_startme == IntPtr.Zero)
				id_startme = JNIEnv.GetMethodID (class_ref, "startme", "()V");
			JNIEnv.CallVoidMethod (Handle, id_startme);
		}

		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Tinker.Lib.IForeService __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.IForeService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// CallObjectMethod returns a local reference, and the IBinder wrapper takes it over
			// through TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

	}
}

/*
 * Binds the Java IForeService$Stub class, a Binder that also implements IForeService, in both
 * directions. Managed calls to AsBinder, AsInterface and OnTransact are forwarded to Java through
 * _members. In the other direction, each Get...Handler method named in a Register attribute builds
 * and caches a delegate that Java calls through. That delegate runs an n_ method, which looks up
 * the managed peer for the Java object and calls its virtual or abstract member. Startme has no
 * body here, so a managed subclass has to supply it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Lib
{
	/// <summary>
	/// <para>Local-side IPC implementation stub class.</para>
	/// </summary>
	/// <java-name>
	/// com/tencent/tinker/lib/IForeService$Stub
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/IForeService$Stub", DoNotGenerateAcw=true)]
	public abstract class ForeServiceStub : global::Android.OS.Binder, global::Com.Tencent.Tinker.Lib.IForeService {
		/// <summary>
		/// Raw JNI handle of the Java Stub class, read from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The table is keyed on the Java class name and this managed type. JniPeerMembers and the
		/// threshold overrides return its values.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/IForeService$Stub", typeof (ForeServiceStub));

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
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps an existing Java Stub object. It is protected, so only subclasses can bind an
		/// existing handle.
		/// </summary>
		protected ForeServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ForeServiceStub ()
			: base (
				global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer.
			if (((global::Java.Interop.IJavaPeerable) this).PeerReference.Handle != global::System.IntPtr.Zero)
				return;

			// Creates the Java Stub through ()V and attaches its handle before
			// FinishCreateInstance runs, in the same order as the other public constructors.
			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Stays null until GetAsBinderHandler first runs. After that the same delegate is returned
		/// every time.
		/// </summary>
		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Called from Java. It fetches the managed peer without taking ownership of the incoming
		/// handle, calls the possibly overridden AsBinder, and returns the result as a local JNI
		/// reference.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Tinker.Lib.ForeServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.ForeServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		/// <java-name>
		/// asBinder
		/// </java-name>
		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// The id joins the Java method name and its JNI signature, and the method table uses
			// it to find asBinder. The returned wrapper takes over the local reference from the
			// call.
			const string __id = "asBinder.()Landroid/os/IBinder;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// The Register attribute routes Java calls of startme through GetStartmeHandler to
		/// n_Startme and then to this member.
		/// </summary>
		[global::Android.Runtime.Register ("startme", "()V", "GetStartmeHandler")]
		public abstract void Startme ();

		static Delegate cb_startme;
#pragma warning disable 0169
		static Delegate GetStartmeHandler ()
		{
			if (cb_startme == null)
				cb_startme = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Startme);
			return cb_startme;
		}

		/// <summary>
		/// Called from Java. It looks up the managed peer without taking over the handle and calls
		/// its Startme implementation.
		/// </summary>
		static void n_Startme (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Tinker.Lib.ForeServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.ForeServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Startme ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Cast an IBinder object into an com.tencent.tinker.lib.IForeService interface, generating a proxy if needed.</para>
		/// </summary>
		/// <java-name>
		/// asInterface
		/// </java-name>
		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/tencent/tinker/lib/IForeService;", "")]
		public static unsafe global::Com.Tencent.Tinker.Lib.IForeService AsInterface (global::Android.OS.IBinder obj)
		{
			// A null obj is passed to the static Java asInterface as a zero handle. The returned
			// local reference is wrapped as IForeService.
			const string __id = "asInterface.(Landroid/os/IBinder;)Lcom/tencent/tinker/lib/IForeService;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) obj) == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.IForeService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps obj, and so its Java handle, reachable until the JNI call has returned.
				GC.KeepAlive (obj);
			}
		}

		/// <summary>
		/// Cached delegate for the onTransact callback. It is null until its getter first runs.
		/// </summary>
		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Called from Java with both Parcels still owned by Java, so they are wrapped with
		/// DoNotTransfer. The managed OnTransact result goes back to Java unchanged.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int code, IntPtr native_data, IntPtr native_reply, int flags)
		{
			global::Com.Tencent.Tinker.Lib.ForeServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.ForeServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel data = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_data, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel reply = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_reply, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTransact (code, data, reply, flags);
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// onTransact
		/// </java-name>
		[global::Android.Runtime.Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int code, global::Android.OS.Parcel data, global::Android.OS.Parcel reply, int flags)
		{
			const string __id = "onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
			try {
				// The four slots follow the order of the signature
				// (ILandroid/os/Parcel;Landroid/os/Parcel;I)Z: code, data, reply, flags. A null
				// Parcel becomes a zero handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (code);
				__args [1] = new JniArgumentValue (((object) data) == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				__args [2] = new JniArgumentValue (((object) reply) == null ? IntPtr.Zero : ((global::Java.Lang.Object) reply).Handle);
				__args [3] = new JniArgumentValue (flags);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Both Parcels stay reachable until the Java call has finished using their
				// handles.
				GC.KeepAlive (data);
				GC.KeepAlive (reply);
			}
		}

	}
}

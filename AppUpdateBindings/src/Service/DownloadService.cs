/*
 * Wraps a Java service class so managed code can call it; it also implements the download listener
 * interface. Each method packs its arguments into JNI values and calls the Java method of the same
 * name through the cached `_members` table, keyed by a "name.signature" string. Object arguments
 * cross as raw handles and are kept alive until the Java call returns.
 */
namespace Com.Dalvarix.Appupdate.Service {

	[global::Android.Runtime.Register ("com/dalvarix/appupdate/service/DownloadService", DoNotGenerateAcw=true)]
	public sealed class DownloadService : global::Android.App.Service, global::Com.Dalvarix.Appupdate.Listener.IOnDownloadListener {

		/// <summary>
		/// Caches the JNI class and its method lookups. Every member below resolves its Java method
		/// through this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dalvarix/appupdate/service/DownloadService", typeof (DownloadService));

		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. `transfer` says whether
		/// this wrapper takes ownership of the reference.
		/// </summary>
		internal DownloadService (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DownloadService () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java peer exists, so the constructor returns early and
			// creates no second object.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// The handle must be set before `FinishCreateInstance` runs, because that call passes
			// `this` to the Java constructor.
			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (peerReference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("cancel", "()V", "")]
		public unsafe void Cancel ()
		{
			const string __id = "cancel.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("done", "(Ljava/io/File;)V", "")]
		public unsafe void Done (global::Java.IO.File? apk)
		{
			const string __id = "done.(Ljava/io/File;)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null `apk` becomes a zero handle, which Java receives as null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((apk == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) apk).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Keeps the `apk` wrapper from being collected until the call has returned, so its
			// handle stays valid while Java uses it.
			global::System.GC.KeepAlive (apk);
		}

		[global::Android.Runtime.Register ("downloading", "(II)V", "")]
		public unsafe void Downloading (int max, int progress)
		{
			const string __id = "downloading.(II)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// The ints pass by value, so there is nothing to keep alive. For example,
			// `Downloading(100, 40)` sends 100 and 40 unchanged.
			__args [0] = new global::Java.Interop.JniArgumentValue (max);
			__args [1] = new global::Java.Interop.JniArgumentValue (progress);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("error", "(Ljava/lang/Exception;)V", "")]
		public unsafe void Error (global::Java.Lang.Exception? e)
		{
			const string __id = "error.(Ljava/lang/Exception;)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((e == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Throwable) e).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (e);
		}

		[global::Android.Runtime.Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "")]
		public unsafe override global::Android.OS.IBinder? OnBind (global::Android.Content.Intent? intent)
		{
			const string __id = "onBind.(Landroid/content/Intent;)Landroid/os/IBinder;";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((intent == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			// Java returns a local reference. `GetObject` takes ownership of it and wraps it as an
			// `IBinder`, and a zero handle comes back as null.
			global::Android.OS.IBinder? __retval = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (intent);
			return __retval;
		}

		[global::Android.Runtime.Register ("start", "()V", "")]
		public unsafe void Start ()
		{
			const string __id = "start.()V";
			// `cancel` and `start` take no arguments, so they pass a null argument pointer.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}
	}
}

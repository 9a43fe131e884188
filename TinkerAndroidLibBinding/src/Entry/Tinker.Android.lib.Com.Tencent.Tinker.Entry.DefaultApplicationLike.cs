/*
 * Exposes the Java class com.tencent.tinker.entry.DefaultApplicationLike to managed code as a
 * subclass of ApplicationLike. A static member table tied to the Java class name supplies the
 * class handle and peer type, and it also runs the constructor. The six-argument constructor
 * creates a new Java object. The protected handle constructor wraps a Java object that already
 * exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Entry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.entry']/class[@name='DefaultApplicationLike']"
	[global::Android.Runtime.Register ("com/tencent/tinker/entry/DefaultApplicationLike", DoNotGenerateAcw=true)]
	public partial class DefaultApplicationLike : global::Com.Tencent.Tinker.Entry.ApplicationLike {
		/// <summary>
		/// One table is shared by all instances, and class_ref, ThresholdClass and ThresholdType
		/// all read from it, so this Java name must match the Register attribute.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/entry/DefaultApplicationLike", typeof (DefaultApplicationLike));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		protected DefaultApplicationLike (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.entry']/class[@name='DefaultApplicationLike']/constructor[@name='DefaultApplicationLike' and count(parameter)=6 and parameter[1][@type='android.app.Application'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='long'] and parameter[5][@type='long'] and parameter[6][@type='android.content.Intent']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/app/Application;IZJJLandroid/content/Intent;)V", "")]
		public unsafe DefaultApplicationLike (global::Android.App.Application? application, int tinkerFlags, bool tinkerLoadVerifyFlag, long applicationStartElapsedTime, long applicationStartMillisTime, global::Android.Content.Intent? tinkerResultIntent) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java side has already created and linked this object, so
			// a second Java instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The slots follow the signature order: Application, int, boolean, long, long,
				// Intent. A null object argument goes over as IntPtr.Zero, which Java sees as
				// null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue (tinkerFlags);
				__args [2] = new JniArgumentValue (tinkerLoadVerifyFlag);
				__args [3] = new JniArgumentValue (applicationStartElapsedTime);
				__args [4] = new JniArgumentValue (applicationStartMillisTime);
				__args [5] = new JniArgumentValue ((tinkerResultIntent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tinkerResultIntent).Handle);
				// The object is allocated for this.GetType(), so a managed subclass gets its own
				// Java class. SetHandle takes over the returned local reference before
				// FinishCreateInstance runs the Java constructor with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Application;IZJJLandroid/content/Intent;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Application;IZJJLandroid/content/Intent;)V", this, __args);
			} finally {
				// Keeps the wrappers reachable until the JNI calls return, because __args holds
				// only their raw handles.
				global::System.GC.KeepAlive (application);
				global::System.GC.KeepAlive (tinkerResultIntent);
			}
		}

	}
}

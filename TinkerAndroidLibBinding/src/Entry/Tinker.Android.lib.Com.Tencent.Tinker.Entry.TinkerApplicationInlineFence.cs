/*
 * Exposes the Java class com.tencent.tinker.entry.TinkerApplicationInlineFence as a sealed
 * Android.OS.Handler subclass. A static member table tied to the Java class name supplies the
 * class handle and peer type, and it also runs the constructor. The public constructor creates a
 * Java instance from an ApplicationLike. The internal handle constructor wraps a Java object that
 * already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Entry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.entry']/class[@name='TinkerApplicationInlineFence']"
	[global::Android.Runtime.Register ("com/tencent/tinker/entry/TinkerApplicationInlineFence", DoNotGenerateAcw=true)]
	public sealed partial class TinkerApplicationInlineFence : global::Android.OS.Handler {
		/// <summary>
		/// Shared by all instances, and class_ref, ThresholdClass and ThresholdType read from it,
		/// so this name must match the Register attribute above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/entry/TinkerApplicationInlineFence", typeof (TinkerApplicationInlineFence));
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

		/// <summary>
		/// Internal, so only this assembly's runtime paths wrap existing Java instances of this
		/// class.
		/// </summary>
		internal TinkerApplicationInlineFence (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.entry']/class[@name='TinkerApplicationInlineFence']/constructor[@name='TinkerApplicationInlineFence' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/tencent/tinker/entry/ApplicationLike;)V", "")]
		public unsafe TinkerApplicationInlineFence (global::Com.Tencent.Tinker.Entry.ApplicationLike? appLike) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already linked to this peer, so
			// constructing another must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null appLike is sent as IntPtr.Zero, so the Java constructor receives null.
				__args [0] = new JniArgumentValue ((appLike == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appLike).Handle);
				// The handle is set from the returned local reference before FinishCreateInstance
				// runs the Java constructor with the same argument.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/entry/ApplicationLike;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/entry/ApplicationLike;)V", this, __args);
			} finally {
				// Keeps appLike reachable until the JNI calls finish, because the argument slot
				// holds only its raw handle.
				global::System.GC.KeepAlive (appLike);
			}
		}

	}
}

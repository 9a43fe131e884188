/*
 * Exposes the Java class com/tencent/bugly/crashreport/R, which has no members besides the peer
 * plumbing and two constructors. The internal constructor wraps an existing Java instance, while
 * the public one creates a new instance through the Java no-argument constructor.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Bugly.Crashreport {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.crashreport']/class[@name='R']"
	[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/R", DoNotGenerateAcw=true)]
	public sealed class R : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for the R Java class, used for the class handle, the threshold values and the
		/// constructor.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/crashreport/R", typeof (R));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only code in this assembly or the runtime can wrap an existing handle; the
		/// class is sealed, so there are no subclasses.
		/// </summary>
		internal R (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe R () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If Java already created the object, only the managed peer is attached and no new
			// instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is attached before the Java constructor runs through
				// FinishCreateInstance.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}

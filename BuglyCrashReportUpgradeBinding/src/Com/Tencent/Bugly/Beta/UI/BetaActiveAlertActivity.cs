/*
 * Exposes the Java activity com/tencent/bugly/beta/ui/BetaActiveAlertActivity to managed code as
 * an Android.App.Activity, adding no members beyond peer bookkeeping. _members caches the Java
 * class, the threshold properties let inherited Activity calls choose between virtual and
 * non-virtual dispatch, and the two constructors either wrap an existing Java instance or create a
 * new one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaActiveAlertActivity']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/BetaActiveAlertActivity", DoNotGenerateAcw=true)]
	public class BetaActiveAlertActivity : global::Android.App.Activity {
		/// <summary>
		/// Resolves the Java class by this exact path. Inherited Activity members reach Java
		/// through this cache once JniPeerMembers returns it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/ui/BetaActiveAlertActivity", typeof (BetaActiveAlertActivity));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming rule violation because this is a JNI type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming rule violation because this is a JNI type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming rule violation because this is a JNI type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists, for example one the
		/// Android system started.
		/// </summary>
		protected BetaActiveAlertActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaActiveAlertActivity']/constructor[@name='BetaActiveAlertActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BetaActiveAlertActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when Java has already made the object and attached this managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object for the runtime type, and SetHandle takes over its local
				// reference before FinishCreateInstance completes the no-argument constructor.
				var __c = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__c.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}

/*
 * Wraps the Java activity com/tencent/bugly/beta/ui/BetaActivity as an AndroidX FragmentActivity
 * and exposes its public field onDestroyRunnable as a property. Each read or write of that
 * property goes through JNI to the Java field, using the field ID cached in _members. The two
 * constructors either wrap an existing Java instance or create a new one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaActivity']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/BetaActivity", DoNotGenerateAcw=true)]
	public class BetaActivity : global::AndroidX.Fragment.App.FragmentActivity {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaActivity']/field[@name='onDestroyRunnable']"
		[Register ("onDestroyRunnable")]
		public global::Java.Lang.IRunnable? OnDestroyRunnable {
			// Reads the Java field on each access. GetObjectValue returns a fresh local reference,
			// which GetObject takes over (TransferLocalRef) and releases; a null field gives null.
			get {
				const string __id = "onDestroyRunnable.Ljava/lang/Runnable;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// ToLocalJniHandle makes a local reference for value, or zero for null, which clears
			// the field. Once the Java field stores it, the field keeps the Runnable reachable.
			// The local reference is deleted in finally even if SetValue throws, so repeated sets
			// do not fill the JNI local reference table.
			set {
				const string __id = "onDestroyRunnable.Ljava/lang/Runnable;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Caches the class reference and the onDestroyRunnable field ID for
		/// com/tencent/bugly/beta/ui/BetaActivity.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/ui/BetaActivity", typeof (BetaActivity));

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
		/// Wraps an existing Java activity, for example one the Android system launched.
		/// </summary>
		protected BetaActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaActivity']/constructor[@name='BetaActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BetaActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when Java has already created this object and bound this managed peer
			// to it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// SetHandle must run before FinishCreateInstance, so the peer is registered before
				// construction completes.
				var __c = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__c.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}

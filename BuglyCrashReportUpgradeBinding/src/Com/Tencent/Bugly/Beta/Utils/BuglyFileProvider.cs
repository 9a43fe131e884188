/*
 * Binds a Java subclass of AndroidX FileProvider so .NET code can create it or wrap an existing
 * instance; it declares nothing of its own beyond construction and its JNI lookup table, so all
 * provider behavior comes from FileProvider.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.utils']/class[@name='BuglyFileProvider']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/utils/BuglyFileProvider", DoNotGenerateAcw=true)]
	public class BuglyFileProvider : global::AndroidX.Core.Content.FileProvider {
		/// <summary>
		/// Lookup table for this Java class, used by both constructors.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/utils/BuglyFileProvider", typeof (BuglyFileProvider));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java provider; transfer says who owns the reference.
		/// </summary>
		protected BuglyFileProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.beta.utils']/class[@name='BuglyFileProvider']/constructor[@name='BuglyFileProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuglyFileProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java side already created the object, for example when
			// Android instantiated the provider itself, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}

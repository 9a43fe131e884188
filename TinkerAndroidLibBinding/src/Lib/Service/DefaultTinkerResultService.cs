/*
 * Binds the Tinker Java service com/tencent/tinker/lib/service/DefaultTinkerResultService to a
 * managed IntentService subclass. It declares no bound methods, only the members that let the
 * runtime wrap and dispatch to the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Lib.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.lib.service']/class[@name='DefaultTinkerResultService']"
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/service/DefaultTinkerResultService", DoNotGenerateAcw=true)]
	public class DefaultTinkerResultService : global::Android.App.IntentService {

		/// <summary>
		/// JNI handle of the bound Java class, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes the base type resolve members against this class's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell this type from a managed subclass
		/// when it dispatches Java calls.
		/// </summary>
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
		/// Ties the JNI class name to this managed type for all lookups above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/service/DefaultTinkerResultService", typeof (DefaultTinkerResultService));

		/// <summary>
		/// Wraps an existing Java instance; transfer sets who owns the reference.
		/// </summary>
		protected DefaultTinkerResultService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

/*
 * Binds Java DexDataBuffer as a C# class with no bound methods. It is left unsealed, with a
 * protected constructor, so managed subclasses can derive from it. Its peer properties read the
 * static _members table keyed by the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex.IO {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex.io']/class[@name='DexDataBuffer']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/io/DexDataBuffer", DoNotGenerateAcw=true)]
	public class DexDataBuffer : global::Java.Lang.Object {

		internal static IntPtr class_ref {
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

		/// <summary>
		/// Because the class can be subclassed, ThresholdType and ThresholdClass record
		/// DexDataBuffer itself. This lets the runtime tell the binding type apart from a managed
		/// type derived from it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Ties this wrapper to com/tencent/tinker/android/dex/io/DexDataBuffer. The name must
		/// match the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/io/DexDataBuffer", typeof (DexDataBuffer));

		/// <summary>
		/// Protected, so only subclasses can chain to it when wrapping an existing Java reference.
		/// </summary>
		protected DexDataBuffer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

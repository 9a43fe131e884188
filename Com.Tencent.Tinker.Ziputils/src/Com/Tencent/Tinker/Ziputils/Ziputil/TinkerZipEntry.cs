/*
 * Wraps instances of the Java class registered on TinkerZipEntry for managed code. No Java methods
 * are bound, so the class exposes only the runtime members needed to hold and identify the object
 * handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Ziputils.Ziputil {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='TinkerZipEntry']"
	[global::Android.Runtime.Register ("com/tencent/tinker/ziputils/ziputil/TinkerZipEntry", DoNotGenerateAcw=true)]
	public class TinkerZipEntry : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These attributes hide the runtime plumbing from the debugger and from editor completion.
		/// </summary>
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
		/// This is declared after the properties that read it. That works because they read it only
		/// when called, and the static initializer has run by then.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/ziputils/ziputil/TinkerZipEntry", typeof (TinkerZipEntry));

		/// <summary>
		/// Wraps an existing Java handle; transfer tells whether the reference is adopted or
		/// copied.
		/// </summary>
		protected TinkerZipEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

/*
 * Binds the Java class com.tencent.tinker.loader.TinkerResourcesKey to a managed peer type so C#
 * code can create and hold instances of it. A single static member table ties the JNI class name
 * to this managed type, and every handle or type property reads from that table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Loader {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.loader']/class[@name='TinkerResourcesKey']"
	[global::Android.Runtime.Register ("com/tencent/tinker/loader/TinkerResourcesKey", DoNotGenerateAcw=true)]
	public class TinkerResourcesKey : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI handle of the Java class that the member table resolved.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1064:Exceptions should be public", Justification = "Required to implement interface.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1064:Exceptions should be public", Justification = "Required to implement interface.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the bound Java class so that base-class calls can check against it.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1064:Exceptions should be public", Justification = "Required to implement interface.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Reports this binding's own managed type, as opposed to any managed subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value decides how ownership of the incoming
		/// reference is handled.
		/// </summary>
		protected TinkerResourcesKey (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The static member table that the handle properties and the constructor read from.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/loader/TinkerResourcesKey", typeof (TinkerResourcesKey));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.loader']/class[@name='TinkerResourcesKey']/constructor[@name='TinkerResourcesKey' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TinkerResourcesKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a handle has already been set, so a second Java object is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passes GetType() rather than this class, so a managed subclass gets its own Java
				// class allocated.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes ownership of the new local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the allocated object.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}

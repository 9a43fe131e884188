/*
 * Binds the Tinker Java class com/tencent/tinker/loader/app/TinkerApplication to an abstract
 * managed Android Application. It exposes no methods, only the JNI members the runtime needs;
 * AbstractTinkerLoader.TryLoad receives it as its argument.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Loader.App {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.loader.app']/class[@name='TinkerApplication']"
	[global::Android.Runtime.Register ("com/tencent/tinker/loader/app/TinkerApplication", DoNotGenerateAcw=true)]
	public abstract class TinkerApplication : global::Android.App.Application {

		/// <summary>
		/// JNI handle of the bound Java class, via _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base type this class's member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime decide whether a call targets this
		/// binding or a managed subclass.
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
		/// Ties the JNI class name to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/loader/app/TinkerApplication", typeof (TinkerApplication));

		/// <summary>
		/// Wraps an existing Java application object; transfer says who owns the reference.
		/// </summary>
		protected TinkerApplication (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

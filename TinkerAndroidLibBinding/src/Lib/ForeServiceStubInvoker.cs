/*
 * Gives the abstract ForeServiceStub a concrete subclass, so a Java Stub object can be wrapped
 * without a managed subclass of its own. Its Startme forwards straight to the Java method.
 */
using System;

using Android.Runtime;

namespace Com.Tencent.Tinker.Lib {
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/IForeService$Stub", DoNotGenerateAcw=true)]
	internal class ForeServiceStubInvoker : global::Com.Tencent.Tinker.Lib.ForeServiceStub {

		/// <summary>
		/// Its own table has this type as the managed peer type, so ThresholdType reports
		/// ForeServiceStubInvoker rather than the base class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/IForeService$Stub", typeof (ForeServiceStubInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Public so the runtime can create this wrapper around an existing handle.
		/// </summary>
		public ForeServiceStubInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::Android.Runtime.Register ("startme", "()V", "GetStartmeHandler")]
		public override unsafe void Startme ()
		{
			const string __id = "startme.()V";
			try {
				// Dispatches to the Java object's own startme, found by the name and signature
				// held in __id.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}

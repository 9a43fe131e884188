/*
 * Binds a Java class that has a default constructor and one static boolean field. IsPatch reads
 * and writes that field through the shared _members table on every access, and nothing is cached
 * on the managed side. The constructor allocates the Java object, adopts its reference and runs
 * the no-argument Java constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Loader {
	[Register ("com/tencent/tinker/loader/TinkerTestDexLoad", DoNotGenerateAcw=true)]
	public class TinkerTestDexLoad : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.loader']/class[@name='TinkerTestDexLoad']/field[@name='isPatch']"
		[Register ("isPatch")]
		public static bool IsPatch {
			get {
				// The field key is the field name followed by its JNI type code, which is Z for
				// boolean.
				return _members.StaticFields.GetBooleanValue ("isPatch.Z");
			}
			set {
				_members.StaticFields.SetValue ("isPatch.Z", value);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/loader/TinkerTestDexLoad", typeof (TinkerTestDexLoad));

		/// <summary>
		/// Adopts an existing Java object, and transfer tells whether this wrapper takes over the
		/// reference.
		/// </summary>
		protected TinkerTestDexLoad (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe TinkerTestDexLoad () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The no-argument signature needs no argument buffer, so null is passed.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}

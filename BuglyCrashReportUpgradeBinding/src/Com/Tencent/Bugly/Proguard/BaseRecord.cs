/*
 * Declares three abstract Write overloads, each registered to a Java method named a with its own
 * signature. BaseRecordInvoker is the concrete type the runtime instantiates when a Java object of
 * this abstract class reaches .NET without a more specific managed type. The invoker's overrides
 * pack their arguments into stack-allocated JNI values and dispatch through
 * InvokeAbstractVoidMethod, keeping each object argument alive until Java returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Proguard {

	// The base of the proguard record classes (ProguardRecord, com/tencent/bugly/proguard/ka): a record
	// writes itself to a k, reads itself from an l and prints itself into a StringBuilder. No file
	// names the Java class of this base, so the JNI name below is the binding's own.
	[global::Android.Runtime.Register ("com/tencent/bugly/proguard/BaseRecord", DoNotGenerateAcw=true)]
	public abstract class BaseRecord : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/proguard/BaseRecord", typeof (BaseRecord));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BaseRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("a", "(Lcom/tencent/bugly/proguard/k;)V", "")]
		public abstract void Write (global::Com.Tencent.Bugly.Proguard.AbstractProcessor p0);

		/// <summary>
		/// This overload takes a Frame, the binding for the Java class l. The three overloads are
		/// told apart on the Java side only by signature.
		/// </summary>
		[Register ("a", "(Lcom/tencent/bugly/proguard/l;)V", "")]
		public abstract void Write (global::Com.Tencent.Bugly.Proguard.Frame p0);

		[Register ("a", "(Ljava/lang/StringBuilder;I)V", "")]
		public abstract void Write (global::Java.Lang.StringBuilder p0, int p1);
	}

	[global::Android.Runtime.Register ("com/tencent/bugly/proguard/BaseRecord", DoNotGenerateAcw=true)]
	internal class BaseRecordInvoker : BaseRecord {

		/// <summary>
		/// Public so the runtime can create the invoker for a raw handle; it adds no checks of its
		/// own.
		/// </summary>
		public BaseRecordInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Keyed to the same Java class as BaseRecord but to the invoker's managed type, so
		/// ThresholdType reports the invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/proguard/BaseRecord", typeof (BaseRecordInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("a", "(Lcom/tencent/bugly/proguard/k;)V", "")]
		public override unsafe void Write (global::Com.Tencent.Bugly.Proguard.AbstractProcessor p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the Java method virtually on this object, because an abstract method has
				// no body to call directly. The id string must repeat the registered signature.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("a.(Lcom/tencent/bugly/proguard/k;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[Register ("a", "(Lcom/tencent/bugly/proguard/l;)V", "")]
		public override unsafe void Write (global::Com.Tencent.Bugly.Proguard.Frame p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("a.(Lcom/tencent/bugly/proguard/l;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[Register ("a", "(Ljava/lang/StringBuilder;I)V", "")]
		public override unsafe void Write (global::Java.Lang.StringBuilder p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int goes by value, so only the StringBuilder needs keeping alive below.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("a.(Ljava/lang/StringBuilder;I)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
	}
}

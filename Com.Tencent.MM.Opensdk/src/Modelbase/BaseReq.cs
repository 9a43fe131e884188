/*
 * Binds an abstract Java request base class to managed code. BaseReq declares Type and CheckArgs
 * as abstract members mapped to Java getType and checkArgs, and it forwards FromBundle and
 * ToBundle to their Java methods over JNI through one cached member table. When a Java object has
 * to be wrapped as the abstract BaseReq, BaseReqInvoker supplies the concrete type and implements
 * the abstract members by calling the Java implementations.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Modelbase {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbase']/class[@name='BaseReq']"
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbase/BaseReq", DoNotGenerateAcw=true)]
	public abstract class BaseReq : global::Java.Lang.Object {

		/// <summary>
		/// Caches each JNI method ID by its name-and-signature string on first use; every instance
		/// call below resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/opensdk/modelbase/BaseReq", typeof (BaseReq));

		internal static IntPtr class_ref {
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

		protected BaseReq (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbase']/class[@name='BaseReq']/method[@name='getType' and count(parameter)=0]"
		public abstract int Type {
			[Register ("getType", "()I", "")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbase']/class[@name='BaseReq']/method[@name='checkArgs' and count(parameter)=0]"
		[Register ("checkArgs", "()Z", "")]
		public abstract bool CheckArgs ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbase']/class[@name='BaseReq']/method[@name='fromBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("fromBundle", "(Landroid/os/Bundle;)V", "")]
		public virtual unsafe void FromBundle (global::Android.OS.Bundle p0)
		{
			// The key is the Java method name joined to its JNI signature: one Bundle argument and
			// a void return.
			const string __id = "fromBundle.(Landroid/os/Bundle;)V";
			// One JNI argument slot on the stack, valid only for the duration of this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null bundle reaches Java as a null reference (IntPtr.Zero).
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps p0's managed wrapper reachable until Java returns, so its handle cannot be
			// released during the call.
			global::System.GC.KeepAlive (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbase']/class[@name='BaseReq']/method[@name='toBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("toBundle", "(Landroid/os/Bundle;)V", "")]
		public virtual unsafe void ToBundle (global::Android.OS.Bundle p0)
		{
			// Uses the same marshaling as FromBundle but targets the Java toBundle method.
			const string __id = "toBundle.(Landroid/os/Bundle;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (p0);
		}
	}

	/// <summary>
	/// A concrete subclass for wrapping Java objects whose managed type is only known as BaseReq;
	/// it registers the same Java class.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbase/BaseReq", DoNotGenerateAcw=true)]
	internal class BaseReqInvoker : BaseReq {

		public BaseReqInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A separate member table keyed to the invoker type; the abstract calls below look up
		/// their method IDs here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/opensdk/modelbase/BaseReq", typeof (BaseReqInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Calls Java getType on the wrapped object; the null argument pointer means the call takes
		/// no arguments.
		/// </summary>
		public override unsafe int Type {
			[Register ("getType", "()I", "")]
			get { return _members.InstanceMethods.InvokeAbstractInt32Method ("getType.()I", this, null); }
		}

		[Register ("checkArgs", "()Z", "")]
		public override unsafe bool CheckArgs ()
		{
			// Calls Java checkArgs and returns its boolean result unchanged.
			return _members.InstanceMethods.InvokeAbstractBooleanMethod ("checkArgs.()Z", this, null);
		}
	}
}

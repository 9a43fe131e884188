/*
 * Binds the Java interface P as IPayload, which declares no methods. It also supplies
 * IPayloadInvoker, the class the runtime uses to wrap a Java object known only as a P.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Bugly.Proguard {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.proguard']/interface[@name='P']"
	[global::Android.Runtime.Register ("com/tencent/bugly/proguard/P", "", "Com.Tencent.Bugly.Proguard.IPayloadInvoker")]
	public interface IPayload : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/tencent/bugly/proguard/P", DoNotGenerateAcw=true)]
	internal class IPayloadInvoker : global::Java.Lang.Object, IPayload {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/proguard/P", typeof (IPayloadInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Validate runs inside the base constructor's argument list. A handle whose object does
		/// not implement P therefore throws InvalidCastException, naming its real class, before any
		/// wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.tencent.bugly.proguard.P'.");
			return handle;
		}

		public IPayloadInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer) {}
	}
}

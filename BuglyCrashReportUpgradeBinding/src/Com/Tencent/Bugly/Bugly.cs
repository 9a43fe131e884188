/*
 * Binds the Java class com/tencent/bugly/Bugly and exposes only its static init(Context, String,
 * boolean), as Init. The call marshals each argument into a JNI value and invokes the static
 * method through the cached _members, and the finally block frees what the marshalling created.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly']/class[@name='Bugly']"
	[global::Android.Runtime.Register ("com/tencent/bugly/Bugly", DoNotGenerateAcw=true)]
	public class Bugly : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/Bugly", typeof (Bugly));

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

		protected Bugly (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly']/class[@name='Bugly']/method[@name='init' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("init", "(Landroid/content/Context;Ljava/lang/String;Z)V", "")]
		public static unsafe void Init (global::Android.Content.Context p0, string p1, bool p2)
		{
			// This is the key _members uses to find the method: the Java name plus the JNI
			// signature, which must match the Java declaration exactly.
			const string __id = "init.(Landroid/content/Context;Ljava/lang/String;Z)V";
			// Creates a JNI local reference to a new Java string; it is released in finally even
			// if the call throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the Context wrapper alive until the call has returned, so its handle stays
				// valid while Java uses it.
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}

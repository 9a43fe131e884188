/*
 * Binds the Java class com/tencent/bugly/crashreport/CrashReport and exposes its static
 * postCatchedException(Throwable) as PostCatchedException. That method hands the Java handle of a
 * throwable to the Java method through the cached _members. No other member of the Java class is
 * reachable from this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Crashreport {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.crashreport']/class[@name='CrashReport']"
	[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/CrashReport", DoNotGenerateAcw=true)]
	public class CrashReport : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/crashreport/CrashReport", typeof (CrashReport));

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

		protected CrashReport (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport']/class[@name='CrashReport']/method[@name='postCatchedException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("postCatchedException", "(Ljava/lang/Throwable;)V", "")]
		public static unsafe void PostCatchedException (global::Java.Lang.Throwable p0)
		{
			const string __id = "postCatchedException.(Ljava/lang/Throwable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null throwable is passed as a null Java reference. No local reference is
				// created here, so finally has nothing to delete.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the throwable's wrapper reachable until the call returns, so its handle is
				// not released mid-call.
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}

/*
 * Gives .NET a peer type for the Java class com/tencent/bugly/beta/download/DownloadTask, with no
 * members of its own. The runtime builds one through the protected constructor when such a Java
 * object reaches .NET, and _members holds the class lookup that class_ref, ThresholdClass and
 * ThresholdType read.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.Download {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/download/DownloadTask", DoNotGenerateAcw=true)]
	public class DownloadTask : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/download/DownloadTask", typeof (DownloadTask));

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

		protected DownloadTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

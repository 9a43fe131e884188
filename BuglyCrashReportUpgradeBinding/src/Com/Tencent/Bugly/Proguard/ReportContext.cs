/*
 * Wraps instances of the Java class registered on ReportContext for managed code. It binds no Java
 * methods, so it serves only to hold and pass the object handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Proguard {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='pa']"
	[global::Android.Runtime.Register ("com/tencent/bugly/proguard/pa", DoNotGenerateAcw=true)]
	public class ReportContext : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every instance: it resolves the Java class once and caches its JNI handles for
		/// the properties below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/proguard/pa", typeof (ReportContext));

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

		protected ReportContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

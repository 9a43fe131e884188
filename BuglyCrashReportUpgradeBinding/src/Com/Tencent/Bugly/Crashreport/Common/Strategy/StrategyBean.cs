/*
 * Presents the Java class com/tencent/bugly/crashreport/common/strategy/StrategyBean to .NET as a
 * peer type with no members. DoNotGenerateAcw means no Java wrapper is generated for it, since the
 * class already exists on the Java side. The protected constructor is how the runtime wraps an
 * existing instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Crashreport.Common.Strategy {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.crashreport.common.strategy']/class[@name='StrategyBean']"
	[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/common/strategy/StrategyBean", DoNotGenerateAcw=true)]
	public class StrategyBean : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/crashreport/common/strategy/StrategyBean", typeof (StrategyBean));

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

		protected StrategyBean (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

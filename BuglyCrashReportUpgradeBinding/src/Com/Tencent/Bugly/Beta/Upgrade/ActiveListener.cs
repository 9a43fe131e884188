using System;
using Android.Runtime;

namespace Com.Tencent.Bugly.Beta.Upgrade;

/*
  Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.beta.upgrade']/interface[@name='ActiveListener']"
*/
[global::Android.Runtime.Register ("com/tencent/bugly/beta/upgrade/ActiveListener", "", "Com.Tencent.Bugly.Beta.Upgrade.IActiveListenerInvoker")]
public interface IActiveListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	/* method id=onActive descriptor="(Ljava/lang/String;)V" */
	[global::Android.Runtime.Register (
	    "onActive",
	    "(Ljava/lang/String;)V",
	    "GetOnActive_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Upgrade.IActiveListenerInvoker, BuglyCrashReportUpgradeBinding")]
	void OnActive (string p0);
}

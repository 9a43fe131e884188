using System;
using Android.Runtime;

namespace Com.Tencent.Bugly.Beta.Upgrade;

/*
  Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.beta.upgrade']/interface[@name='UpgradeListener']"
*/
[global::Android.Runtime.Register ("com/tencent/bugly/beta/upgrade/UpgradeListener", "", "Com.Tencent.Bugly.Beta.Upgrade.IUpgradeListenerInvoker")]
public interface IUpgradeListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	/* method id=onUpgrade descriptor="(ILcom/tencent/bugly/beta/UpgradeInfo;ZZ)V" */
	[global::Android.Runtime.Register (
	    "onUpgrade",
	    "(ILcom/tencent/bugly/beta/UpgradeInfo;ZZ)V",
	    "GetOnUpgrade_ILcom_tencent_bugly_beta_UpgradeInfo_ZZHandler:Com.Tencent.Bugly.Beta.Upgrade.IUpgradeListenerInvoker, BuglyCrashReportUpgradeBinding")]
	void OnUpgrade (int p0, global::Com.Tencent.Bugly.Beta.UpgradeInfo p1, bool p2, bool p3);
}

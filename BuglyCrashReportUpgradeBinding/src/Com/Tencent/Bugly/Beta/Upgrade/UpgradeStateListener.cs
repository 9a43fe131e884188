using System;
using Android.Runtime;

namespace Com.Tencent.Bugly.Beta.Upgrade;

/*
  Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.beta.upgrade']/interface[@name='UpgradeStateListener']"
*/
[global::Android.Runtime.Register ("com/tencent/bugly/beta/upgrade/UpgradeStateListener", "", "Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListenerInvoker")]
public interface IUpgradeStateListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	/* method id=onDownloadCompleted descriptor="(Z)V" */
	[global::Android.Runtime.Register (
	    "onDownloadCompleted",
	    "(Z)V",
	    "GetOnDownloadCompleted_ZHandler:Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListenerInvoker, BuglyCrashReportUpgradeBinding")]
	void OnDownloadCompleted (bool p0);

	/* method id=onUpgradeFailed descriptor="(Z)V" */
	[global::Android.Runtime.Register (
	    "onUpgradeFailed",
	    "(Z)V",
	    "GetOnUpgradeFailed_ZHandler:Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListenerInvoker, BuglyCrashReportUpgradeBinding")]
	void OnUpgradeFailed (bool p0);

	/* method id=onUpgradeNoVersion descriptor="(Z)V" */
	[global::Android.Runtime.Register (
	    "onUpgradeNoVersion",
	    "(Z)V",
	    "GetOnUpgradeNoVersion_ZHandler:Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListenerInvoker, BuglyCrashReportUpgradeBinding")]
	void OnUpgradeNoVersion (bool p0);

	/* method id=onUpgradeSuccess descriptor="(Z)V" */
	[global::Android.Runtime.Register (
	    "onUpgradeSuccess",
	    "(Z)V",
	    "GetOnUpgradeSuccess_ZHandler:Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListenerInvoker, BuglyCrashReportUpgradeBinding")]
	void OnUpgradeSuccess (bool p0);

	/* method id=onUpgrading descriptor="(Z)V" */
	[global::Android.Runtime.Register (
	    "onUpgrading",
	    "(Z)V",
	    "GetOnUpgrading_ZHandler:Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListenerInvoker, BuglyCrashReportUpgradeBinding")]
	void OnUpgrading (bool p0);
}

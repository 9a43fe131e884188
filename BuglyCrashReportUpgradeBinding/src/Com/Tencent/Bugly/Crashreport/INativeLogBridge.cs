/*
 * Declares a managed binding interface for a Java type, with a string log getter, a three-string
 * append call and a foreground flag setter, each tied by its Register attribute to a JNI method
 * name, descriptor and handler on the invoker type. The descriptors must match the Java methods
 * exactly for calls to resolve at runtime.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Bugly.Crashreport;

/// <summary>
/// The first argument is the JNI path of the Java type; the third names the invoker class used to
/// wrap Java instances that reach managed code as this interface.
/// </summary>
[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/b", "", "Com.Tencent.Bugly.Crashreport.IBInvoker")]
public interface INativeLogBridge : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

	/* method id=getLogFromNative descriptor="()Ljava/lang/String;" */
	string LogFromNative {[global::Android.Runtime.Register ("getLogFromNative", "()Ljava/lang/String;", "GetGetLogFromNativeHandler:Com.Tencent.Bugly.Crashreport.IBInvoker, BuglyCrashReportUpgradeBinding")] get; }

	/* method id=appendLogToNative descriptor="(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z" */
	[global::Android.Runtime.Register ("appendLogToNative", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetAppendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.Bugly.Crashreport.IBInvoker, BuglyCrashReportUpgradeBinding")]
	bool AppendLogToNative (string p0, string p1, string p2);

	/* method id=setNativeIsAppForeground descriptor="(Z)Z" */
	[global::Android.Runtime.Register ("setNativeIsAppForeground", "(Z)Z", "GetSetNativeIsAppForeground_ZHandler:Com.Tencent.Bugly.Crashreport.IBInvoker, BuglyCrashReportUpgradeBinding")]
	bool SetNativeIsAppForeground (bool p0);

}

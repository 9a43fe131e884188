/*
 * Declares the .NET face of the Java interface m, whose five methods share the Java names a and b
 * and differ only by JNI signature. Each Register attribute ties a .NET method to one exact
 * signature and names the handler on ICrashDataHandlerInvoker that connects Java calls to a .NET
 * implementation.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Bugly.Crashreport.Crash;

/*
  Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.crashreport.crash']/interface[@name='m']"
*/
[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/crash/m", "", "Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandlerInvoker")]
public interface ICrashDataHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	[global::Android.Runtime.Register ("a", "(Z)Z", "GetA_ZHandler:Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandlerInvoker, BuglyCrashReportUpgradeBinding")]
	bool EvaluateFlag (bool p0);

	/// <summary>
	/// Maps Java a(boolean, String, String, String, int, long), which returns a String.
	/// ExportReportBytes has the same parameters under the name b but returns a byte array.
	/// </summary>
	[global::Android.Runtime.Register ("a", "(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;IJ)Ljava/lang/String;", "GetA_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJHandler:Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandlerInvoker, BuglyCrashReportUpgradeBinding")]
	string BuildReport (bool p0, string p1, string p2, string p3, int p4, long p5);

	/// <summary>
	/// Takes twelve parameters in JNI order: boolean, four Strings, int, long, then five Strings.
	/// The .NET parameter list must keep this order for the signature to match.
	/// </summary>
	[global::Android.Runtime.Register ("a", "(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IJLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetA_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IJLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandlerInvoker, BuglyCrashReportUpgradeBinding")]
	bool ValidateReport (bool p0, string p1, string p2, string p3, string p4, int p5, long p6, string p7, string p8, string p9, string p10, string p11);

	/// <summary>
	/// Maps Java b(boolean), which returns nothing; it shares only its name with the byte-array b.
	/// </summary>
	[global::Android.Runtime.Register ("b", "(Z)V", "GetB_ZHandler:Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandlerInvoker, BuglyCrashReportUpgradeBinding")]
	void ResetFlag (bool p0);

	[global::Android.Runtime.Register ("b", "(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;IJ)[B", "GetB_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IJHandler:Com.Tencent.Bugly.Crashreport.Crash.ICrashDataHandlerInvoker, BuglyCrashReportUpgradeBinding")]
	byte[] ExportReportBytes (bool p0, string p1, string p2, string p3, int p4, long p5);
}

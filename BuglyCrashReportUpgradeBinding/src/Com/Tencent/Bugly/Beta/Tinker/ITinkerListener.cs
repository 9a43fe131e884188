using Android.Runtime;

namespace Com.Tencent.Bugly.Beta.Tinker {
	public partial class TinkerManager {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']"
		[Register ("com/tencent/bugly/beta/tinker/TinkerManager$TinkerListener", "", "Com.Tencent.Bugly.Beta.Tinker.TinkerManager/ITinkerListenerInvoker")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "Interface members bind to Java. Trimming doesn't support static members. Members preserved by preserve.cs")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode",
			Justification = "Interface members bind to Java. Trimming doesn't support static members. Members preserved by preserve.cs")]
		public interface ITinkerListener : IJavaObject, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onApplyFailure' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onApplyFailure", "(Ljava/lang/String;)V", "GetOnApplyFailure_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Tinker.TinkerManager/ITinkerListenerInvoker, BuglyCrashReportUpgradeBinding")]
			void OnApplyFailure (string? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onApplySuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onApplySuccess", "(Ljava/lang/String;)V", "GetOnApplySuccess_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Tinker.TinkerManager/ITinkerListenerInvoker, BuglyCrashReportUpgradeBinding")]
			void OnApplySuccess (string? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onDownloadFailure' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onDownloadFailure", "(Ljava/lang/String;)V", "GetOnDownloadFailure_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Tinker.TinkerManager/ITinkerListenerInvoker, BuglyCrashReportUpgradeBinding")]
			void OnDownloadFailure (string? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onDownloadSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onDownloadSuccess", "(Ljava/lang/String;)V", "GetOnDownloadSuccess_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Tinker.TinkerManager/ITinkerListenerInvoker, BuglyCrashReportUpgradeBinding")]
			void OnDownloadSuccess (string? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onPatchRollback' and count(parameter)=0]"
			[Register ("onPatchRollback", "()V", "GetOnPatchRollbackHandler:Com.Tencent.Bugly.Beta.Tinker.TinkerManager/ITinkerListenerInvoker, BuglyCrashReportUpgradeBinding")]
			void OnPatchRollback ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerListener']/method[@name='onPatchStart' and count(parameter)=0]"
			[Register ("onPatchStart", "()V", "GetOnPatchStartHandler:Com.Tencent.Bugly.Beta.Tinker.TinkerManager/ITinkerListenerInvoker, BuglyCrashReportUpgradeBinding")]
			void OnPatchStart ();
		}
	}
}

using Android.Runtime;

namespace Com.Tencent.Bugly.Beta.Tinker {
	public partial class TinkerManager {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerPatchResultListener']"
		[Register ("com/tencent/bugly/beta/tinker/TinkerManager$TinkerPatchResultListener", "", "Com.Tencent.Bugly.Beta.Tinker.TinkerManager/ITinkerPatchResultListenerInvoker")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "Interface members bind to Java. Trimming doesn't support static members. Members preserved by preserve.cs")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode",
			Justification = "Interface members bind to Java. Trimming doesn't support static members. Members preserved by preserve.cs")]
		public interface ITinkerPatchResultListener : IJavaObject, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerManager']/class[@name='TinkerPatchResultListener']/method[@name='onPatchResult' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.lib.service.PatchResult']]"
			[Register ("onPatchResult", "(Lcom/tencent/tinker/lib/service/PatchResult;)V", "GetOnPatchResult_Lcom_tencent_tinker_lib_service_PatchResult_Handler:Com.Tencent.Bugly.Beta.Tinker.TinkerManager/ITinkerPatchResultListenerInvoker, BuglyCrashReportUpgradeBinding")]
			void OnPatchResult (global::Com.Tencent.Tinker.Lib.Service.PatchResult? p0);
		}
	}
}

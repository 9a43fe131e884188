using System;
using Android.Runtime;

namespace Com.Tencent.Tinker.Lib.Listener {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.tinker.lib.listener']/interface[@name='PatchListener']"
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/listener/PatchListener", "", "Com.Tencent.Tinker.Lib.Listener.IPatchListenerInvoker")]
	public partial interface IPatchListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.listener']/interface[@name='PatchListener']/method[@name='onPatchReceived' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onPatchReceived", "(Ljava/lang/String;)I", "GetOnPatchReceived_Ljava_lang_String_Handler:Com.Tencent.Tinker.Lib.Listener.IPatchListenerInvoker, TinkerAndroidLibBinding")]
		int OnPatchReceived (string? p0);

	}
}

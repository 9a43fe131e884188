using Android.Runtime;

namespace Com.Tencent.Tinker.Lib {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.tinker.lib']/interface[@name='IForeService']"
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/IForeService", "", "Com.Tencent.Tinker.Lib.IForeServiceInvoker")]
	public partial interface IForeService : global::Android.OS.IInterface {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib']/interface[@name='IForeService']/method[@name='startme' and count(parameter)=0]"
		[global::Android.Runtime.Register ("startme", "()V", "GetStartmeHandler:Com.Tencent.Tinker.Lib.IForeServiceInvoker, TinkerAndroidLibBinding")]
		void Startme ();

	}
}

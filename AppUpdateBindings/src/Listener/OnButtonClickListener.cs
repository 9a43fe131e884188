using System;
using Android.Runtime;

namespace Com.Dalvarix.Appupdate.Listener
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dalvarix.appupdate.listener']/interface[@name='OnButtonClickListener']"
	[Register ("com/dalvarix/appupdate/listener/OnButtonClickListener", "", "Com.Dalvarix.Appupdate.Listener.IOnButtonClickListenerInvoker")]
	public interface IOnButtonClickListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.listener']/interface[@name='OnButtonClickListener']/method[@name='onButtonClick' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onButtonClick", "(I)V", "GetOnButtonClick_IHandler:Com.Dalvarix.Appupdate.Listener.IOnButtonClickListenerInvoker, AppUpdateBindings")]

		void OnButtonClick ([global::Android.Runtime.IntDef (Type = "Com.Dalvarix.Appupdate.Listener.IOnButtonClickListener", Fields = new string [] { "Update", "Cancel" })] int p0);

	}
}

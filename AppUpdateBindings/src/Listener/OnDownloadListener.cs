using System;
using Android.Runtime;

namespace Com.Dalvarix.Appupdate.Listener
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dalvarix.appupdate.listener']/interface[@name='OnDownloadListener']"
	[Register ("com/dalvarix/appupdate/listener/OnDownloadListener", "", "Com.Dalvarix.Appupdate.Listener.IOnDownloadListenerInvoker")]
	public interface IOnDownloadListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.listener']/interface[@name='OnDownloadListener']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler:Com.Dalvarix.Appupdate.Listener.IOnDownloadListenerInvoker, AppUpdateBindings")]

		void Cancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.listener']/interface[@name='OnDownloadListener']/method[@name='done' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("done", "(Ljava/io/File;)V", "GetDone_Ljava_io_File_Handler:Com.Dalvarix.Appupdate.Listener.IOnDownloadListenerInvoker, AppUpdateBindings")]

		void Done (global::Java.IO.File p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.listener']/interface[@name='OnDownloadListener']/method[@name='downloading' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("downloading", "(II)V", "GetDownloading_IIHandler:Com.Dalvarix.Appupdate.Listener.IOnDownloadListenerInvoker, AppUpdateBindings")]

		void Downloading (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.listener']/interface[@name='OnDownloadListener']/method[@name='error' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("error", "(Ljava/lang/Exception;)V", "GetError_Ljava_lang_Exception_Handler:Com.Dalvarix.Appupdate.Listener.IOnDownloadListenerInvoker, AppUpdateBindings")]

		void Error (global::Java.Lang.Exception p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.listener']/interface[@name='OnDownloadListener']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler:Com.Dalvarix.Appupdate.Listener.IOnDownloadListenerInvoker, AppUpdateBindings")]

		void Start ();

	}
}

using System;
using Android.Runtime;

namespace Com.Tencent.Bugly.Beta.Download {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.beta.download']/interface[@name='c']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/download/c", "", "Com.Tencent.Bugly.Beta.Download.ICInvoker")]
	public interface IDownloadTaskFactory : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/interface[@name='c']/method[@name='a' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/tencent/bugly/beta/download/DownloadTask;", "GetA_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Download.ICInvoker, BuglyCrashReportUpgradeBinding")]
		Com.Tencent.Bugly.Beta.Download.DownloadTask A (string p0, string p1, string p2, string p3);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.beta.download']/interface[@name='DownloadListener']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/download/DownloadListener", "", "Com.Tencent.Bugly.Beta.Download.IDownloadListenerInvoker")]
	public interface IDownloadListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/interface[@name='DownloadListener']/method[@name='onCompleted' and count(parameter)=1 and parameter[1][@type='com.tencent.bugly.beta.download.DownloadTask']]"
		[global::Android.Runtime.Register ("onCompleted", "(Lcom/tencent/bugly/beta/download/DownloadTask;)V", "GetOnCompleted_Lcom_tencent_bugly_beta_download_DownloadTask_Handler:Com.Tencent.Bugly.Beta.Download.IDownloadListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnCompleted (Com.Tencent.Bugly.Beta.Download.DownloadTask p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/interface[@name='DownloadListener']/method[@name='onFailed' and count(parameter)=3 and parameter[1][@type='com.tencent.bugly.beta.download.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onFailed", "(Lcom/tencent/bugly/beta/download/DownloadTask;ILjava/lang/String;)V", "GetOnFailed_Lcom_tencent_bugly_beta_download_DownloadTask_ILjava_lang_String_Handler:Com.Tencent.Bugly.Beta.Download.IDownloadListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnFailed (Com.Tencent.Bugly.Beta.Download.DownloadTask p0, int p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/interface[@name='DownloadListener']/method[@name='onReceive' and count(parameter)=1 and parameter[1][@type='com.tencent.bugly.beta.download.DownloadTask']]"
		[global::Android.Runtime.Register ("onReceive", "(Lcom/tencent/bugly/beta/download/DownloadTask;)V", "GetOnReceive_Lcom_tencent_bugly_beta_download_DownloadTask_Handler:Com.Tencent.Bugly.Beta.Download.IDownloadListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnReceive (Com.Tencent.Bugly.Beta.Download.DownloadTask p0);
	}
}

namespace Com.Tencent.Bugly.Beta.Interfaces {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.beta.interfaces']/interface[@name='BetaPatchListener']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/interfaces/BetaPatchListener", "", "Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker")]
	public interface IBetaPatchListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.interfaces']/interface[@name='BetaPatchListener']/method[@name='onApplyFailure' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onApplyFailure", "(Ljava/lang/String;)V", "GetOnApplyFailure_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnApplyFailure (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.interfaces']/interface[@name='BetaPatchListener']/method[@name='onApplySuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onApplySuccess", "(Ljava/lang/String;)V", "GetOnApplySuccess_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnApplySuccess (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.interfaces']/interface[@name='BetaPatchListener']/method[@name='onDownloadFailure' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onDownloadFailure", "(Ljava/lang/String;)V", "GetOnDownloadFailure_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnDownloadFailure (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.interfaces']/interface[@name='BetaPatchListener']/method[@name='onDownloadReceived' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register ("onDownloadReceived", "(JJ)V", "GetOnDownloadReceived_JJHandler:Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnDownloadReceived (long p0, long p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.interfaces']/interface[@name='BetaPatchListener']/method[@name='onDownloadSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onDownloadSuccess", "(Ljava/lang/String;)V", "GetOnDownloadSuccess_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnDownloadSuccess (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.interfaces']/interface[@name='BetaPatchListener']/method[@name='onPatchReceived' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onPatchReceived", "(Ljava/lang/String;)V", "GetOnPatchReceived_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnPatchReceived (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.interfaces']/interface[@name='BetaPatchListener']/method[@name='onPatchRollback' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onPatchRollback", "()V", "GetOnPatchRollbackHandler:Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnPatchRollback ();
	}
}

namespace Com.Tencent.Bugly.Beta.UI {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/interface[@name='UILifecycleListener']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/UILifecycleListener", "", "Com.Tencent.Bugly.Beta.UI.IUILifecycleListenerInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IUILifecycleListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/interface[@name='UILifecycleListener']/method[@name='onCreate' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.view.View'] and parameter[3][@type='T']]"
		[global::Android.Runtime.Register ("onCreate", "(Landroid/content/Context;Landroid/view/View;Ljava/lang/Object;)V", "GetOnCreate_Landroid_content_Context_Landroid_view_View_Ljava_lang_Object_Handler:Com.Tencent.Bugly.Beta.UI.IUILifecycleListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnCreate (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/interface[@name='UILifecycleListener']/method[@name='onDestroy' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.view.View'] and parameter[3][@type='T']]"
		[global::Android.Runtime.Register ("onDestroy", "(Landroid/content/Context;Landroid/view/View;Ljava/lang/Object;)V", "GetOnDestroy_Landroid_content_Context_Landroid_view_View_Ljava_lang_Object_Handler:Com.Tencent.Bugly.Beta.UI.IUILifecycleListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnDestroy (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/interface[@name='UILifecycleListener']/method[@name='onPause' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.view.View'] and parameter[3][@type='T']]"
		[global::Android.Runtime.Register ("onPause", "(Landroid/content/Context;Landroid/view/View;Ljava/lang/Object;)V", "GetOnPause_Landroid_content_Context_Landroid_view_View_Ljava_lang_Object_Handler:Com.Tencent.Bugly.Beta.UI.IUILifecycleListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnPause (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/interface[@name='UILifecycleListener']/method[@name='onResume' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.view.View'] and parameter[3][@type='T']]"
		[global::Android.Runtime.Register ("onResume", "(Landroid/content/Context;Landroid/view/View;Ljava/lang/Object;)V", "GetOnResume_Landroid_content_Context_Landroid_view_View_Ljava_lang_Object_Handler:Com.Tencent.Bugly.Beta.UI.IUILifecycleListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnResume (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/interface[@name='UILifecycleListener']/method[@name='onStart' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.view.View'] and parameter[3][@type='T']]"
		[global::Android.Runtime.Register ("onStart", "(Landroid/content/Context;Landroid/view/View;Ljava/lang/Object;)V", "GetOnStart_Landroid_content_Context_Landroid_view_View_Ljava_lang_Object_Handler:Com.Tencent.Bugly.Beta.UI.IUILifecycleListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnStart (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/interface[@name='UILifecycleListener']/method[@name='onStop' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.view.View'] and parameter[3][@type='T']]"
		[global::Android.Runtime.Register ("onStop", "(Landroid/content/Context;Landroid/view/View;Ljava/lang/Object;)V", "GetOnStop_Landroid_content_Context_Landroid_view_View_Ljava_lang_Object_Handler:Com.Tencent.Bugly.Beta.UI.IUILifecycleListenerInvoker, BuglyCrashReportUpgradeBinding")]
		void OnStop (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2);
	}
}

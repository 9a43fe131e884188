using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Tencent.Tinker.Lib.Reporter {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/interface[@name='PatchReporter']"
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/reporter/PatchReporter", "", "Com.Tencent.Tinker.Lib.Reporter.IPatchReporterInvoker")]
	public partial interface IPatchReporter : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/interface[@name='PatchReporter']/method[@name='onPatchDexOptFail' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.util.List&lt;java.io.File&gt;'] and parameter[3][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("onPatchDexOptFail", "(Ljava/io/File;Ljava/util/List;Ljava/lang/Throwable;)V", "GetOnPatchDexOptFail_Ljava_io_File_Ljava_util_List_Ljava_lang_Throwable_Handler:Com.Tencent.Tinker.Lib.Reporter.IPatchReporterInvoker, TinkerAndroidLibBinding")]
		void OnPatchDexOptFail (global::Java.IO.File? p0, global::System.Collections.Generic.IList<global::Java.IO.File?>? p1, global::Java.Lang.Throwable? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/interface[@name='PatchReporter']/method[@name='onPatchException' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("onPatchException", "(Ljava/io/File;Ljava/lang/Throwable;)V", "GetOnPatchException_Ljava_io_File_Ljava_lang_Throwable_Handler:Com.Tencent.Tinker.Lib.Reporter.IPatchReporterInvoker, TinkerAndroidLibBinding")]
		void OnPatchException (global::Java.IO.File? p0, global::Java.Lang.Throwable? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/interface[@name='PatchReporter']/method[@name='onPatchInfoCorrupted' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onPatchInfoCorrupted", "(Ljava/io/File;Ljava/lang/String;Ljava/lang/String;)V", "GetOnPatchInfoCorrupted_Ljava_io_File_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.Tinker.Lib.Reporter.IPatchReporterInvoker, TinkerAndroidLibBinding")]
		void OnPatchInfoCorrupted (global::Java.IO.File? p0, string? p1, string? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/interface[@name='PatchReporter']/method[@name='onPatchPackageCheckFail' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("onPatchPackageCheckFail", "(Ljava/io/File;I)V", "GetOnPatchPackageCheckFail_Ljava_io_File_IHandler:Com.Tencent.Tinker.Lib.Reporter.IPatchReporterInvoker, TinkerAndroidLibBinding")]
		void OnPatchPackageCheckFail (global::Java.IO.File? p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/interface[@name='PatchReporter']/method[@name='onPatchResult' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='boolean'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("onPatchResult", "(Ljava/io/File;ZJ)V", "GetOnPatchResult_Ljava_io_File_ZJHandler:Com.Tencent.Tinker.Lib.Reporter.IPatchReporterInvoker, TinkerAndroidLibBinding")]
		void OnPatchResult (global::Java.IO.File? p0, bool p1, long p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/interface[@name='PatchReporter']/method[@name='onPatchServiceStart' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[global::Android.Runtime.Register ("onPatchServiceStart", "(Landroid/content/Intent;)V", "GetOnPatchServiceStart_Landroid_content_Intent_Handler:Com.Tencent.Tinker.Lib.Reporter.IPatchReporterInvoker, TinkerAndroidLibBinding")]
		void OnPatchServiceStart (global::Android.Content.Intent? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/interface[@name='PatchReporter']/method[@name='onPatchTypeExtractFail' and count(parameter)=4 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.io.File'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("onPatchTypeExtractFail", "(Ljava/io/File;Ljava/io/File;Ljava/lang/String;I)V", "GetOnPatchTypeExtractFail_Ljava_io_File_Ljava_io_File_Ljava_lang_String_IHandler:Com.Tencent.Tinker.Lib.Reporter.IPatchReporterInvoker, TinkerAndroidLibBinding")]
		void OnPatchTypeExtractFail (global::Java.IO.File? p0, global::Java.IO.File? p1, string? p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.reporter']/interface[@name='PatchReporter']/method[@name='onPatchVersionCheckFail' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='com.tencent.tinker.loader.shareutil.SharePatchInfo'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onPatchVersionCheckFail", "(Ljava/io/File;Lcom/tencent/tinker/loader/shareutil/SharePatchInfo;Ljava/lang/String;)V", "GetOnPatchVersionCheckFail_Ljava_io_File_Lcom_tencent_tinker_loader_shareutil_SharePatchInfo_Ljava_lang_String_Handler:Com.Tencent.Tinker.Lib.Reporter.IPatchReporterInvoker, TinkerAndroidLibBinding")]
		void OnPatchVersionCheckFail (global::Java.IO.File? p0, global::Com.Tencent.Tinker.Loader.Shareutil.SharePatchInfo? p1, string? p2);

	}
}

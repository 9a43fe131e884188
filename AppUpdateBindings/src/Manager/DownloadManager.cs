/*
 * Wraps a Java download manager that is obtained from a Context, configured through chained
 * setters, and then told to download. GetInstance is the only public way to get one, since the
 * single constructor is internal and only wraps an existing reference. String setters copy their
 * text into a Java string local reference and delete it in a finally block; object arguments pass
 * their handle, or zero for null, and are kept alive with GC.KeepAlive until Java returns. Each
 * setter returns the wrapped object Java gives back, so the settings and an UpdateConfiguration
 * can be applied in one chain that ends with Download.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dalvarix.Appupdate.Manager
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dalvarix.appupdate.manager']/class[@name='DownloadManager']"
	[global::Android.Runtime.Register ("com/dalvarix/appupdate/manager/DownloadManager", DoNotGenerateAcw=true)]
	public sealed class DownloadManager : global::Java.Lang.Object {

		/// <summary>
		/// Shared JNI table for the Java class; every call below resolves its method through it by
		/// the "name.signature" id, so each id must match the Java declaration exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dalvarix/appupdate/manager/DownloadManager", typeof (DownloadManager));

		/// <summary>
		/// Class handle for binding code elsewhere in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference handed over by JNI, such as the result of GetInstance or of a
		/// setter; the transfer value says whether this wrapper takes ownership.
		/// </summary>
		internal DownloadManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.manager']/class[@name='DownloadManager']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/dalvarix/appupdate/manager/DownloadManager;", "")]
		public static unsafe DownloadManager GetInstance (global::Android.Content.Context context)
		{
			// This is a static call: the signature takes one Context and returns the manager, so
			// no instance is passed.
			const string __id = "getInstance.(Landroid/content/Context;)Lcom/dalvarix/appupdate/manager/DownloadManager;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a zero handle rather than being rejected on
				// the managed side.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// StaticMethods invokes the method on the class itself, so no managed instance is
				// needed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<DownloadManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Context wrapper from being collected before the Java call has read its
				// handle; because it sits in finally, it also holds when the call throws.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.manager']/class[@name='DownloadManager']/method[@name='setApkName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setApkName", "(Ljava/lang/String;)Lcom/dalvarix/appupdate/manager/DownloadManager;", "")]
		public unsafe DownloadManager SetApkName (string apkName)
		{
			const string __id = "setApkName.(Ljava/lang/String;)Lcom/dalvarix/appupdate/manager/DownloadManager;";
			// The managed text is copied into a new Java string, and this method must free the
			// local reference it makes here, which the finally block does.
			IntPtr native_apkName = JNIEnv.NewString (apkName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apkName);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<DownloadManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting in finally frees the local reference even when the Java setter throws,
				// so repeated calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_apkName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.manager']/class[@name='DownloadManager']/method[@name='setApkUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setApkUrl", "(Ljava/lang/String;)Lcom/dalvarix/appupdate/manager/DownloadManager;", "")]
		public unsafe DownloadManager SetApkUrl (string apkUrl)
		{
			const string __id = "setApkUrl.(Ljava/lang/String;)Lcom/dalvarix/appupdate/manager/DownloadManager;";
			IntPtr native_apkUrl = JNIEnv.NewString (apkUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apkUrl);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<DownloadManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_apkUrl);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.manager']/class[@name='DownloadManager']/method[@name='setSmallIcon' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSmallIcon", "(I)Lcom/dalvarix/appupdate/manager/DownloadManager;", "")]
		public unsafe DownloadManager SetSmallIcon (int smallIcon)
		{
			// (I) sends the value as a Java int with no check here; what the number refers to is
			// decided on the Java side.
			const string __id = "setSmallIcon.(I)Lcom/dalvarix/appupdate/manager/DownloadManager;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (smallIcon);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<DownloadManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.manager']/class[@name='DownloadManager']/method[@name='setApkVersionCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setApkVersionCode", "(I)Lcom/dalvarix/appupdate/manager/DownloadManager;", "")]
		public unsafe DownloadManager SetApkVersionCode (int apkVersionCode)
		{
			// The version code goes as an int and the version name below as a string; the two are
			// set independently, and nothing here checks that they agree.
			const string __id = "setApkVersionCode.(I)Lcom/dalvarix/appupdate/manager/DownloadManager;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (apkVersionCode);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<DownloadManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.manager']/class[@name='DownloadManager']/method[@name='setApkVersionName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setApkVersionName", "(Ljava/lang/String;)Lcom/dalvarix/appupdate/manager/DownloadManager;", "")]
		public unsafe DownloadManager SetApkVersionName (string apkVersionName)
		{
			const string __id = "setApkVersionName.(Ljava/lang/String;)Lcom/dalvarix/appupdate/manager/DownloadManager;";
			// Same copy-then-delete pattern as the other string setters.
			IntPtr native_apkVersionName = JNIEnv.NewString (apkVersionName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apkVersionName);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<DownloadManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_apkVersionName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.manager']/class[@name='DownloadManager']/method[@name='setApkDescription' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setApkDescription", "(Ljava/lang/String;)Lcom/dalvarix/appupdate/manager/DownloadManager;", "")]
		public unsafe DownloadManager SetApkDescription (string apkDescription)
		{
			const string __id = "setApkDescription.(Ljava/lang/String;)Lcom/dalvarix/appupdate/manager/DownloadManager;";
			IntPtr native_apkDescription = JNIEnv.NewString (apkDescription);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apkDescription);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<DownloadManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_apkDescription);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.manager']/class[@name='DownloadManager']/method[@name='setConfiguration' and count(parameter)=1 and parameter[1][@type='com.dalvarix.appupdate.config.UpdateConfiguration']]"
		[Register ("setConfiguration", "(Lcom/dalvarix/appupdate/config/UpdateConfiguration;)Lcom/dalvarix/appupdate/manager/DownloadManager;", "")]
		public unsafe DownloadManager SetConfiguration (global::Com.Dalvarix.Appupdate.Config.UpdateConfiguration configuration)
		{
			// The signature names the Java configuration class, so only the bound
			// UpdateConfiguration type fits, and its handle is read directly from the wrapper.
			const string __id = "setConfiguration.(Lcom/dalvarix/appupdate/config/UpdateConfiguration;)Lcom/dalvarix/appupdate/manager/DownloadManager;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object reaches the Handle property; a null configuration
				// becomes a zero handle.
				__args [0] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<DownloadManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the configuration wrapper alive until Java has taken the argument, for the
				// same reason as the Context in GetInstance.
				GC.KeepAlive (configuration);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.manager']/class[@name='DownloadManager']/method[@name='setShowNewerToast' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setShowNewerToast", "(Z)Lcom/dalvarix/appupdate/manager/DownloadManager;", "")]
		public unsafe DownloadManager SetShowNewerToast (bool showNewerToast)
		{
			// A boolean flag, passed as a jboolean per the (Z) signature.
			const string __id = "setShowNewerToast.(Z)Lcom/dalvarix/appupdate/manager/DownloadManager;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (showNewerToast);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<DownloadManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.manager']/class[@name='DownloadManager']/method[@name='download' and count(parameter)=0]"
		[Register ("download", "()V", "")]
		public unsafe void Download ()
		{
			// Takes no arguments and returns void, so nothing comes back to chain on and this call
			// ends the chain.
			const string __id = "download.()V";
			// A null argument pointer is passed because "()V" takes no parameters.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}
	}
}

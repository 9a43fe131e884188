/*
 * Binds a Java abstract download-manager class to .NET in two directions. When Java calls cancel
 * or download on an object whose class is a managed subclass, the registered handlers route the
 * call through the static n_ callbacks. Those callbacks find the managed peer, convert the JNI
 * arguments and call the abstract methods. When a plain Java instance reaches .NET,
 * BaseHttpDownloadManagerInvoker wraps it and forwards managed calls back into Java. Each type
 * keeps its own static _members, which holds the JNI class and method lookups used by the
 * constructor, the property overrides and the invocations.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dalvarix.Appupdate.Base
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dalvarix.appupdate.base']/class[@name='BaseHttpDownloadManager']"
	[global::Android.Runtime.Register ("com/dalvarix/appupdate/base/BaseHttpDownloadManager", DoNotGenerateAcw=true)]
	public abstract class BaseHttpDownloadManager : global::Java.Lang.Object {


		/// <summary>
		/// Filled lazily on the first GetCancelHandler call, and every later call returns this same
		/// delegate.
		/// </summary>
		static Delegate cb_cancel;
#pragma warning disable 0169
		/// <summary>
		/// The name matches the third argument of Cancel's Register attribute, which is how the
		/// runtime finds this callback for a subclass that overrides Cancel.
		/// </summary>
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
			return cb_cancel;
		}

		/// <summary>
		/// Java's native__this is resolved to its existing managed peer with DoNotTransfer, because
		/// the reference still belongs to the JNI caller.
		/// </summary>
		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dalvarix.Appupdate.Base.BaseHttpDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Dalvarix.Appupdate.Base.BaseHttpDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Cancel ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the Download callback delegate in the same lazy way as cb_cancel.
		/// </summary>
		static Delegate cb_download_Ljava_lang_String_Ljava_lang_String_Lcom_dalvarix_appupdate_listener_OnDownloadListener_;
#pragma warning disable 0169
		static Delegate GetDownload_Ljava_lang_String_Ljava_lang_String_Lcom_dalvarix_appupdate_listener_OnDownloadListener_Handler ()
		{
			if (cb_download_Ljava_lang_String_Ljava_lang_String_Lcom_dalvarix_appupdate_listener_OnDownloadListener_ == null)
				cb_download_Ljava_lang_String_Ljava_lang_String_Lcom_dalvarix_appupdate_listener_OnDownloadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Download_Ljava_lang_String_Ljava_lang_String_Lcom_dalvarix_appupdate_listener_OnDownloadListener_);
			return cb_download_Ljava_lang_String_Ljava_lang_String_Lcom_dalvarix_appupdate_listener_OnDownloadListener_;
		}

		/// <summary>
		/// Converts both Java strings to .NET strings and the listener to its managed wrapper, then
		/// calls the managed override. No reference passes into managed ownership.
		/// </summary>
		static void n_Download_Ljava_lang_String_Ljava_lang_String_Lcom_dalvarix_appupdate_listener_OnDownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dalvarix.Appupdate.Base.BaseHttpDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Dalvarix.Appupdate.Base.BaseHttpDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Dalvarix.Appupdate.Listener.IOnDownloadListener p2 = global::Java.Lang.Object.GetObject<global::Com.Dalvarix.Appupdate.Listener.IOnDownloadListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Download (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Exposes the JNI class handle held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This and ThresholdType report the bound Java class and the managed type recorded in
		/// _members to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer decides whether the wrapper takes ownership
		/// of javaReference.
		/// </summary>
		protected BaseHttpDownloadManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Ties the Java class name to this managed type, and all JNI lookups in this class go
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dalvarix/appupdate/base/BaseHttpDownloadManager", typeof (BaseHttpDownloadManager));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dalvarix.appupdate.base']/class[@name='BaseHttpDownloadManager']/constructor[@name='BaseHttpDownloadManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BaseHttpDownloadManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, so returning here avoids
			// creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// The Java object is created for GetType(), the runtime type, so a subclass gets its
			// own Java instance. SetHandle adopts the new local reference before
			// FinishCreateInstance completes construction with "()V".
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.base']/class[@name='BaseHttpDownloadManager']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public abstract void Cancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.base']/class[@name='BaseHttpDownloadManager']/method[@name='download' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.dalvarix.appupdate.listener.OnDownloadListener']]"
		[Register ("download", "(Ljava/lang/String;Ljava/lang/String;Lcom/dalvarix/appupdate/listener/OnDownloadListener;)V", "GetDownload_Ljava_lang_String_Ljava_lang_String_Lcom_dalvarix_appupdate_listener_OnDownloadListener_Handler")]
		public abstract void Download (string p0, string p1, global::Com.Dalvarix.Appupdate.Listener.IOnDownloadListener p2);
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dalvarix.appupdate.base']/class[@name='BaseHttpDownloadManager']"
	[global::Android.Runtime.Register ("com/dalvarix/appupdate/base/BaseHttpDownloadManager", DoNotGenerateAcw=true)]
	internal class BaseHttpDownloadManagerInvoker : BaseHttpDownloadManager {

		/// <summary>
		/// Used when a Java instance of the abstract class reaches .NET with no managed subclass
		/// behind it.
		/// </summary>
		public BaseHttpDownloadManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Separate from the base class's _members because it is keyed on the invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dalvarix/appupdate/base/BaseHttpDownloadManager", typeof (BaseHttpDownloadManagerInvoker));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.base']/class[@name='BaseHttpDownloadManager']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public override unsafe void Cancel ()
		{
			// Calls the Java method cancel on the wrapped object.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("cancel.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.base']/class[@name='BaseHttpDownloadManager']/method[@name='download' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.dalvarix.appupdate.listener.OnDownloadListener']]"
		[Register ("download", "(Ljava/lang/String;Ljava/lang/String;Lcom/dalvarix/appupdate/listener/OnDownloadListener;)V", "GetDownload_Ljava_lang_String_Ljava_lang_String_Lcom_dalvarix_appupdate_listener_OnDownloadListener_Handler")]
		public override unsafe void Download (string p0, string p1, global::Com.Dalvarix.Appupdate.Listener.IOnDownloadListener p2)
		{
			// Both strings become JNI local references, and the finally block deletes them even if
			// the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// A null listener is passed as a null Java reference, and any other listener is
				// passed as its handle.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("download.(Ljava/lang/String;Ljava/lang/String;Lcom/dalvarix/appupdate/listener/OnDownloadListener;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps p2 reachable until the Java call has returned, so its handle stays valid
				// during the call.
				GC.KeepAlive (p2);
			}
		}

	}

}

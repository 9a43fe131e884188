/*
 * Gives managed access to the Java class com/tencent/bugly/beta/ui/BetaNotifyManager. That class
 * holds a static Instance plus per-object fragment, intentFilter, strategy and task fields, and
 * exposes initNotify, postDownloadNotify and postUpgradeNotify. Each property reads or writes the
 * live Java field through JNI, and each method forwards to Java through field and method IDs
 * cached in _members. Each Get*Handler/n_* pair lets a managed subclass override a method and
 * receive Java's calls to it. The only constructor wraps an existing handle, so managed code works
 * with objects Java created, such as the one stored in Instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/BetaNotifyManager", DoNotGenerateAcw=true)]
	public class BetaNotifyManager : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/field[@name='fragment']"
		[Register ("fragment")]
		public global::Com.Tencent.Bugly.Beta.UI.BaseFrag? Fragment {
			// Returns a wrapper for the Java fragment field, or null when the field is null. The
			// local reference from GetObjectValue is taken over and released by GetObject.
			get {
				const string __id = "fragment.Lcom/tencent/bugly/beta/ui/BaseFrag;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BaseFrag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Stores the fragment's handle, or zero for null, in the Java field. The temporary
			// local reference is released in finally, and the Java field keeps the fragment
			// reachable from then on.
			set {
				const string __id = "fragment.Lcom/tencent/bugly/beta/ui/BaseFrag;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/field[@name='instance']"
		[Register ("instance")]
		public static global::Com.Tencent.Bugly.Beta.UI.BetaNotifyManager? Instance {
			// Static field access needs no this. Each read wraps whatever object the Java static
			// holds at that moment, so a value set here replaces it for every Java caller too.
			get {
				const string __id = "instance.Lcom/tencent/bugly/beta/ui/BetaNotifyManager;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BetaNotifyManager> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "instance.Lcom/tencent/bugly/beta/ui/BetaNotifyManager;";
				// A null value stores zero, which clears the static field. The local reference is
				// released whether or not SetValue succeeds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/field[@name='intentFilter']"
		[Register ("intentFilter")]
		public string? IntentFilter {
			// JNIEnv.GetString turns the Java string into a .NET string and releases the local
			// reference; a null field yields null.
			get {
				const string __id = "intentFilter.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "intentFilter.Ljava/lang/String;";
				// NewString makes a Java copy of value, so later changes on either side are
				// independent. The local reference is deleted once the Java field holds the
				// string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/field[@name='strategy']"
		[Register ("strategy")]
		public global::Com.Tencent.Bugly.Proguard.StrategyInfo? Strategy {
			get {
				// The key must name the Java field type exactly as com/tencent/bugly/proguard/B,
				// while the value is wrapped as StrategyInfo. If the type in the key differs, the
				// field lookup fails.
				const string __id = "strategy.Lcom/tencent/bugly/proguard/B;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.StrategyInfo> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "strategy.Lcom/tencent/bugly/proguard/B;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				// Uses the same pattern as the other object setters: a local reference for the
				// duration of the store, released in finally.
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/field[@name='task']"
		[Register ("task")]
		public global::Com.Tencent.Bugly.Beta.Download.DownloadTask? Task {
			get {
				// Reads the Java download task field on each access, wrapping it as DownloadTask
				// or returning null.
				const string __id = "task.Lcom/tencent/bugly/beta/download/DownloadTask;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "task.Lcom/tencent/bugly/beta/download/DownloadTask;";
				// Stores the task's handle, or zero for null, in the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/field[@name='REQUEST_CODE_DOWNLOAD']"
		[Register ("REQUEST_CODE_DOWNLOAD")]
		public const int RequestCodeDownload = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/field[@name='REQUEST_CODE_UPGRADE']"
		[Register ("REQUEST_CODE_UPGRADE")]
		public const int RequestCodeUpgrade = (int) 2;

		/// <summary>
		/// Caches the Java class plus all field and method IDs used above and below, keyed by name
		/// and JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/ui/BetaNotifyManager", typeof (BetaNotifyManager));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming rule violation because this is a JNI type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming rule violation because this is a JNI type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming rule violation because this is a JNI type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor, so managed code cannot create a BetaNotifyManager and only
		/// wraps objects Java already made.
		/// </summary>
		protected BetaNotifyManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the callback for initNotify in a static, keeping it alive while Java holds its
		/// function pointer.
		/// </summary>
		static Delegate cb_initNotify_Lcom_tencent_bugly_beta_download_DownloadTask_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on InitNotify names this method. It is used when a managed
		/// subclass overrides InitNotify, and it creates the delegate on first request only.
		/// </summary>
		static Delegate GetInitNotify_Lcom_tencent_bugly_beta_download_DownloadTask_Handler ()
		{
			if (cb_initNotify_Lcom_tencent_bugly_beta_download_DownloadTask_ == null)
				cb_initNotify_Lcom_tencent_bugly_beta_download_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InitNotify_Lcom_tencent_bugly_beta_download_DownloadTask_);
			return cb_initNotify_Lcom_tencent_bugly_beta_download_DownloadTask_;
		}

		static void n_InitNotify_Lcom_tencent_bugly_beta_download_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Bugly.Beta.UI.BetaNotifyManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BetaNotifyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The task argument is borrowed from JNI (DoNotTransfer) and becomes null when Java
			// passes null.
			global::Com.Tencent.Bugly.Beta.Download.DownloadTask? p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InitNotify (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/method[@name='initNotify' and count(parameter)=1 and parameter[1][@type='com.tencent.bugly.beta.download.DownloadTask']]"
		[Register ("initNotify", "(Lcom/tencent/bugly/beta/download/DownloadTask;)V", "GetInitNotify_Lcom_tencent_bugly_beta_download_DownloadTask_Handler")]
		public virtual unsafe void InitNotify (global::Com.Tencent.Bugly.Beta.Download.DownloadTask? p0)
		{
			// Passes the task as its handle, or zero for null, through a one-element stack array,
			// then calls Java initNotify.
			const string __id = "initNotify.(Lcom/tencent/bugly/beta/download/DownloadTask;)V";
			try {
				var __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __a);
			} finally {
				// Keeps p0 alive until Java returns, so its handle stays valid for the whole call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the callback for postDownloadNotify, which takes no arguments.
		/// </summary>
		static Delegate cb_postDownloadNotify;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once, for managed subclasses that override PostDownloadNotify.
		/// </summary>
		static Delegate GetPostDownloadNotifyHandler ()
		{
			if (cb_postDownloadNotify == null)
				cb_postDownloadNotify = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PostDownloadNotify);
			return cb_postDownloadNotify;
		}

		static void n_PostDownloadNotify (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Bugly.Beta.UI.BetaNotifyManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BetaNotifyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java calls to postDownloadNotify() reach the virtual method here, so an override
			// runs.
			__this.PostDownloadNotify ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/method[@name='postDownloadNotify' and count(parameter)=0]"
		[Register ("postDownloadNotify", "()V", "GetPostDownloadNotifyHandler")]
		public virtual unsafe void PostDownloadNotify ()
		{
			// Calls Java postDownloadNotify() with no arguments.
			const string __id = "postDownloadNotify.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Caches the callback for postUpgradeNotify, which takes two object arguments.
		/// </summary>
		static Delegate cb_postUpgradeNotify_Lcom_tencent_bugly_proguard_B_Lcom_tencent_bugly_beta_ui_BaseFrag_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the two-argument delegate on first request and reuses it after that.
		/// </summary>
		static Delegate GetPostUpgradeNotify_Lcom_tencent_bugly_proguard_B_Lcom_tencent_bugly_beta_ui_BaseFrag_Handler ()
		{
			if (cb_postUpgradeNotify_Lcom_tencent_bugly_proguard_B_Lcom_tencent_bugly_beta_ui_BaseFrag_ == null)
				cb_postUpgradeNotify_Lcom_tencent_bugly_proguard_B_Lcom_tencent_bugly_beta_ui_BaseFrag_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_PostUpgradeNotify_Lcom_tencent_bugly_proguard_B_Lcom_tencent_bugly_beta_ui_BaseFrag_);
			return cb_postUpgradeNotify_Lcom_tencent_bugly_proguard_B_Lcom_tencent_bugly_beta_ui_BaseFrag_;
		}

		static void n_PostUpgradeNotify_Lcom_tencent_bugly_proguard_B_Lcom_tencent_bugly_beta_ui_BaseFrag_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tencent.Bugly.Beta.UI.BetaNotifyManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BetaNotifyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps both borrowed arguments; either one may arrive as null.
			global::Com.Tencent.Bugly.Proguard.StrategyInfo? p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.StrategyInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Bugly.Beta.UI.BaseFrag? p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BaseFrag> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.PostUpgradeNotify (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/method[@name='postUpgradeNotify' and count(parameter)=2 and parameter[1][@type='com.tencent.bugly.proguard.B'] and parameter[2][@type='com.tencent.bugly.beta.ui.BaseFrag']]"
		[Register ("postUpgradeNotify", "(Lcom/tencent/bugly/proguard/B;Lcom/tencent/bugly/beta/ui/BaseFrag;)V", "GetPostUpgradeNotify_Lcom_tencent_bugly_proguard_B_Lcom_tencent_bugly_beta_ui_BaseFrag_Handler")]
		public virtual unsafe void PostUpgradeNotify (global::Com.Tencent.Bugly.Proguard.StrategyInfo? p0, global::Com.Tencent.Bugly.Beta.UI.BaseFrag? p1)
		{
			// The key keeps the Java parameter types exactly, with the strategy first and the
			// fragment second, matching the order of __a below.
			const string __id = "postUpgradeNotify.(Lcom/tencent/bugly/proguard/B;Lcom/tencent/bugly/beta/ui/BaseFrag;)V";
			try {
				// Each argument becomes its handle, or zero for null, in a two-element stack
				// array.
				var __a = stackalloc JniArgumentValue [2];
				__a [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__a [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __a);
			} finally {
				// Both wrappers are kept alive until the Java call has finished using their
				// handles.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

	}
}

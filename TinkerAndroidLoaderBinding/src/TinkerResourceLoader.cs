/*
 * Exposes the Java resource patch loader through three protected constants tied to Java fields and
 * two static boolean methods. CheckComplete and LoadTinkerResources convert the directory string
 * to a Java string and pass the other arguments by their existing handles. Each calls the Java
 * static method by name and signature and returns its boolean. Neither holds state, and each frees
 * its string and keeps its managed arguments reachable in a finally block.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using Com.Tencent.Tinker.Loader;
using Com.Tencent.Tinker.Loader.App;

namespace Com.Tencent.Tinker.Loader
{
	/// <summary>
	/// <para>use to load assets and resources patch.</para>
	/// </summary>
	/// <remarks>
	///   <para>use to load assets and resources patch.</para>
	/// </remarks>
	[global::Android.Runtime.Register("com/tencent/tinker/loader/TinkerResourceLoader", DoNotGenerateAcw=true)]
	public class TinkerResourceLoader : global::Java.Lang.Object {
		/// <summary>
		/// Each Register ties a constant to the Java static field of the same name; as C#
		/// constants, the values are fixed into callers at build time and do not follow changes to
		/// the Java field.
		/// </summary>
		[global::Android.Runtime.Register("RESOURCE_FILE")]
		protected const string ResourceFile = (string) "resources.apk";
		[global::Android.Runtime.Register("RESOURCE_META_FILE")]
		protected const string ResourceMetaFile = (string) "assets/res_meta.txt";
		[global::Android.Runtime.Register("RESOURCE_PATH")]
		protected const string ResourcePath = (string) "res";
		/// <summary>
		/// Member table for the Java class; both static calls are resolved through it.
		/// </summary>
		static readonly JniPeerMembers _members =				new XAPeerMembers ("com/tencent/tinker/loader/TinkerResourceLoader", typeof (TinkerResourceLoader));
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor wraps an existing Java object; it is protected, so outside code
		/// gets instances only through subclasses or the runtime.
		/// </summary>
		protected TinkerResourceLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader']/class[@name='TinkerResourceLoader']/method[@name='checkComplete' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.tencent.tinker.loader.shareutil.ShareSecurityCheck'] and parameter[4][@type='android.content.Intent']]"
		[Register ("checkComplete", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;Landroid/content/Intent;)Z", "")]
		public unsafe static bool CheckComplete (global::Android.Content.Context? context, string? directory, global::Com.Tencent.Tinker.Loader.Shareutil.ShareSecurityCheck? securityCheck, global::Android.Content.Intent? intentResult)
		{
			// Created before the try block so that the finally block deletes it whether or not the
			// Java call throws.
			IntPtr native_directory = JNIEnv.NewString (directory);

			try {
				// Slot order follows the JNI signature: context, directory, security check,
				// intent; a null object is sent as a zero handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_directory);
				__args [2] = new JniArgumentValue ((securityCheck is null) ? IntPtr.Zero : ((global::Java.Lang.Object) securityCheck).Handle);
				__args [3] = new JniArgumentValue ((intentResult is null) ? IntPtr.Zero : ((global::Java.Lang.Object) intentResult).Handle);
				// This key must match the Register attribute's name and signature, or the method
				// lookup fails.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkComplete.(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;Landroid/content/Intent;)Z", __args);
				return __rm;
			} finally {
				// Frees the string local reference; directory needs no KeepAlive because Java
				// works on the converted string.
				JNIEnv.DeleteLocalRef (native_directory);
				// Keeps the managed peers and their handles alive until the Java call has
				// returned.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (securityCheck);
				global::System.GC.KeepAlive (intentResult);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader']/class[@name='TinkerResourceLoader']/method[@name='loadTinkerResources' and count(parameter)=3 and parameter[1][@type='com.tencent.tinker.loader.app.TinkerApplication'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Intent']]"
		[Register ("loadTinkerResources", "(Lcom/tencent/tinker/loader/app/TinkerApplication;Ljava/lang/String;Landroid/content/Intent;)Z", "")]
		public unsafe static bool LoadTinkerResources (global::Com.Tencent.Tinker.Loader.App.TinkerApplication? application, string? directory, global::Android.Content.Intent? intentResult)
		{
			// Same pattern as CheckComplete with three arguments.
			IntPtr native_directory = JNIEnv.NewString (directory);

			try {
				// Slots are application, directory and intent, in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((application is null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue (native_directory);
				__args [2] = new JniArgumentValue ((intentResult is null) ? IntPtr.Zero : ((global::Java.Lang.Object) intentResult).Handle);
				// Returns the Java method's boolean unchanged.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("loadTinkerResources.(Lcom/tencent/tinker/loader/app/TinkerApplication;Ljava/lang/String;Landroid/content/Intent;)Z", __args);
				return __rm;
			} finally {
				// Runs after the call even when it throws, so the string reference never leaks.
				JNIEnv.DeleteLocalRef (native_directory);
				global::System.GC.KeepAlive (application);
				global::System.GC.KeepAlive (intentResult);
			}
		}

	}
}

/*
 * Forwards static Java native-library loading helpers to .NET through JNI. Each static method
 * follows the same steps. It turns its string arguments into JNI local references and packs all
 * arguments into a stack-allocated array. It then invokes the Java static method through the
 * shared _members table by its name-plus-signature key. Finally it releases the local references
 * and keeps managed peers alive in a finally block. The only state shared between calls is
 * _members, which binds this type to its Java class; the public constructor creates a matching
 * Java instance, while the protected one wraps an existing handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Lib.Library {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.lib.library']/class[@name='TinkerLoadLibrary']"
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/library/TinkerLoadLibrary", DoNotGenerateAcw=true)]
	public partial class TinkerLoadLibrary : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class registered in _members; 'new' hides the inherited member of
		/// the same name, so code in this type gets its own class and not the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "member type didn't get preserved")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this peer takes over the given reference or leaves it with the caller.
		/// </summary>
		protected TinkerLoadLibrary (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

#pragma warning disable 0169
		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe TinkerLoadLibrary ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java side is already constructing this object and has
			// attached the peer, so creating a second Java instance would leave one of them
			// without a partner.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() makes a managed subclass be created as its own Java counterpart
			// class rather than as plain TinkerLoadLibrary.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes the peer take ownership of the new local reference, so the
			// Java object is held by this peer from here on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction now that the peer has its handle; the constructor signature
			// given here must match the one given to StartCreateInstance.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
#pragma warning restore 0169

		/// <summary>
		/// Single shared binding between this managed type and the Java class; every static call
		/// below finds its Java method through this table using the name.signature key held in
		/// __id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/library/TinkerLoadLibrary", typeof (TinkerLoadLibrary));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.library']/class[@name='TinkerLoadLibrary']/method[@name='installNativeLibraryABIWithoutTinkerInstalled' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("installNativeLibraryABIWithoutTinkerInstalled", "(Lcom/tencent/tinker/entry/ApplicationLike;Ljava/lang/String;)Z", "")]
		public static unsafe bool InstallNativeLibraryABIWithoutTinkerInstalled (global::Com.Tencent.Tinker.Entry.ApplicationLike? appLike, string? currentABI)
		{
			// Creates a JNI local reference to a Java copy of the string; the finally block frees
			// it whether the Java call returns or throws.
			IntPtr native_currentABI = JNIEnv.NewString (currentABI);
			const string __id = "installNativeLibraryABIWithoutTinkerInstalled.(Lcom/tencent/tinker/entry/ApplicationLike;Ljava/lang/String;)Z";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// appLike is passed by its existing peer reference, so no local reference is made
				// for it and none is deleted below; it only needs KeepAlive.
				__args [0] = new JniArgumentValue (appLike);
				__args [1] = new JniArgumentValue (native_currentABI);
				// Calls the static Java method and returns its boolean unchanged; the finally
				// block still runs if the call throws.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Local references take slots in a limited per-thread JNI table, so each one is
				// deleted right after the call instead of piling up while the thread stays in
				// managed code.
				JNIEnv.DeleteLocalRef (native_currentABI);
				// Keeps appLike reachable until the Java call has returned, so its peer cannot be
				// collected and its reference released while Java is still using the object.
				GC.KeepAlive (appLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.library']/class[@name='TinkerLoadLibrary']/method[@name='installNavitveLibraryABI' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("installNavitveLibraryABI", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool InstallNavitveLibraryABI (global::Android.Content.Context? context, string? currentABI)
		{
			// Same marshaling as InstallNativeLibraryABIWithoutTinkerInstalled, except that the
			// first argument is an Android Context instead of an ApplicationLike.
			IntPtr native_currentABI = JNIEnv.NewString (currentABI);
			const string __id = "installNavitveLibraryABI.(Landroid/content/Context;Ljava/lang/String;)Z";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (native_currentABI);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_currentABI);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.library']/class[@name='TinkerLoadLibrary']/method[@name='loadArmLibrary' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("loadArmLibrary", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void LoadArmLibrary (global::Android.Content.Context? context, string? libName)
		{
			// Void form of the same pattern: InvokeVoidMethod returns nothing, so only an
			// exception from the Java side reaches the caller.
			IntPtr native_libName = JNIEnv.NewString (libName);
			const string __id = "loadArmLibrary.(Landroid/content/Context;Ljava/lang/String;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (native_libName);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_libName);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.library']/class[@name='TinkerLoadLibrary']/method[@name='loadArmLibraryWithoutTinkerInstalled' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("loadArmLibraryWithoutTinkerInstalled", "(Lcom/tencent/tinker/entry/ApplicationLike;Ljava/lang/String;)V", "")]
		public static unsafe void LoadArmLibraryWithoutTinkerInstalled (global::Com.Tencent.Tinker.Entry.ApplicationLike? appLike, string? libName)
		{
			IntPtr native_libName = JNIEnv.NewString (libName);
			const string __id = "loadArmLibraryWithoutTinkerInstalled.(Lcom/tencent/tinker/entry/ApplicationLike;Ljava/lang/String;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (appLike);
				__args [1] = new JniArgumentValue (native_libName);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_libName);
				GC.KeepAlive (appLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.library']/class[@name='TinkerLoadLibrary']/method[@name='loadArmV7Library' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("loadArmV7Library", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void LoadArmV7Library (global::Android.Content.Context? context, string? libName)
		{
			// Marshals exactly as LoadArmLibrary does; only the Java method key in __id differs,
			// so a change to one of these wrappers usually has to be repeated in its siblings.
			IntPtr native_libName = JNIEnv.NewString (libName);
			const string __id = "loadArmV7Library.(Landroid/content/Context;Ljava/lang/String;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (native_libName);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_libName);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.library']/class[@name='TinkerLoadLibrary']/method[@name='loadArmV7LibraryWithoutTinkerInstalled' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("loadArmV7LibraryWithoutTinkerInstalled", "(Lcom/tencent/tinker/entry/ApplicationLike;Ljava/lang/String;)V", "")]
		public static unsafe void LoadArmV7LibraryWithoutTinkerInstalled (global::Com.Tencent.Tinker.Entry.ApplicationLike? appLike, string? libName)
		{
			IntPtr native_libName = JNIEnv.NewString (libName);
			const string __id = "loadArmV7LibraryWithoutTinkerInstalled.(Lcom/tencent/tinker/entry/ApplicationLike;Ljava/lang/String;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (appLike);
				__args [1] = new JniArgumentValue (native_libName);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_libName);
				GC.KeepAlive (appLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.library']/class[@name='TinkerLoadLibrary']/method[@name='loadLibraryFromTinker' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("loadLibraryFromTinker", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool LoadLibraryFromTinker (global::Android.Content.Context? context, string? relativePath, string? libName)
		{
			// Two strings mean two local references; both are created before the try block and
			// both are deleted in the finally block.
			IntPtr native_relativePath = JNIEnv.NewString (relativePath);
			IntPtr native_libName = JNIEnv.NewString (libName);
			const string __id = "loadLibraryFromTinker.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z";
			try {
				// Three slots in the order of the Java signature: context, relativePath, libName.
				// Swapping the two strings would still compile but would hand them to the wrong
				// Java parameters.
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (native_relativePath);
				__args [2] = new JniArgumentValue (native_libName);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_relativePath);
				JNIEnv.DeleteLocalRef (native_libName);
				GC.KeepAlive (context);
			}
		}
	}
}

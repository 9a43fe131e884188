/*
 * Calls the Java installer's static entry points through JNI: cleaning a patch for a Context,
 * installing from an ApplicationLike alone or with five more objects, receiving an upgrade patch
 * from a path, and setting a log implementation. A single shared _members table for the registered
 * Java class resolves every call by its name-and-descriptor key. Each method marshals its
 * arguments into a stack array, turning null wrappers into zero handles and strings into temporary
 * Java local references that it deletes afterwards. Returned Tinker objects are wrapped through
 * GetObject, and every wrapper argument is kept alive until its call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Lib.Tinker {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerInstaller']"
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/tinker/TinkerInstaller", DoNotGenerateAcw=true)]
	public class TinkerInstaller : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the bound Java class from _members, hiding the inherited member of the
		/// same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of it.
		/// </summary>
		protected TinkerInstaller (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method lookup table keyed by the Java class name and shared by every member below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/tinker/TinkerInstaller", typeof (TinkerInstaller));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdClass and ThresholdType report the registered Java class handle and the managed
		/// type, both from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerInstaller']/constructor[@name='TinkerInstaller' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TinkerInstaller () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Start, SetHandle, then Finish: the wrapper takes over the new object's local
			// reference before creation is completed.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerInstaller']/method[@name='cleanPatch' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("cleanPatch", "(Landroid/content/Context;)V", "")]
		public static unsafe void CleanPatch (global::Android.Content.Context context)
		{
			// The descriptor takes an android.content.Context and returns void. This cleanPatch
			// keys on a Context, unlike the helper class's overload, which takes an
			// ApplicationLike.
			const string __id = "cleanPatch.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A Context wrapper is passed by its handle, and null becomes a zero handle.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerInstaller']/method[@name='install' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike']]"
		[global::Android.Runtime.Register ("install", "(Lcom/tencent/tinker/entry/ApplicationLike;)Lcom/tencent/tinker/lib/tinker/Tinker;", "")]
		public static unsafe global::Com.Tencent.Tinker.Lib.Tinker.Tinker Install (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike)
		{
			// Returns a Tinker object, per the Lcom/tencent/tinker/lib/tinker/Tinker; return
			// descriptor.
			const string __id = "install.(Lcom/tencent/tinker/entry/ApplicationLike;)Lcom/tencent/tinker/lib/tinker/Tinker;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned handle as a Tinker and takes over the local reference. A null
				// result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (applicationLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerInstaller']/method[@name='install' and count(parameter)=6 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike'] and parameter[2][@type='com.tencent.tinker.lib.reporter.LoadReporter'] and parameter[3][@type='com.tencent.tinker.lib.reporter.PatchReporter'] and parameter[4][@type='com.tencent.tinker.lib.listener.PatchListener'] and parameter[5][@type='java.lang.Class&lt;? extends com.tencent.tinker.lib.service.TinkerResultService&gt;'] and parameter[6][@type='com.tencent.tinker.lib.patch.AbstractPatch']]"
		[global::Android.Runtime.Register ("install", "(Lcom/tencent/tinker/entry/ApplicationLike;Lcom/tencent/tinker/lib/reporter/LoadReporter;Lcom/tencent/tinker/lib/reporter/PatchReporter;Lcom/tencent/tinker/lib/listener/PatchListener;Ljava/lang/Class;Lcom/tencent/tinker/lib/patch/AbstractPatch;)Lcom/tencent/tinker/lib/tinker/Tinker;", "")]
		public static unsafe global::Com.Tencent.Tinker.Lib.Tinker.Tinker Install (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike, global::Com.Tencent.Tinker.Lib.Reporter.ILoadReporter loadReporter, global::Com.Tencent.Tinker.Lib.Reporter.IPatchReporter patchReporter, global::Com.Tencent.Tinker.Lib.Listener.IPatchListener listener, global::Java.Lang.Class resultServiceClass, global::Com.Tencent.Tinker.Lib.Patch.AbstractPatch upgradePatchProcessor)
		{
			// The descriptor erases the generic bound to a raw Ljava/lang/Class;, so the managed
			// parameter accepts any Class and the bound is not checked on this side.
			const string __id = "install.(Lcom/tencent/tinker/entry/ApplicationLike;Lcom/tencent/tinker/lib/reporter/LoadReporter;Lcom/tencent/tinker/lib/reporter/PatchReporter;Lcom/tencent/tinker/lib/listener/PatchListener;Ljava/lang/Class;Lcom/tencent/tinker/lib/patch/AbstractPatch;)Lcom/tencent/tinker/lib/tinker/Tinker;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				// Each interface argument is cast to Java.Lang.Object to reach its handle, so an
				// implementation not derived from Java.Lang.Object throws InvalidCastException
				// here. Slots 0 to 5 follow the Java parameter order.
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				__args [1] = new JniArgumentValue (loadReporter == null ? IntPtr.Zero : ((global::Java.Lang.Object) loadReporter).Handle);
				__args [2] = new JniArgumentValue (patchReporter == null ? IntPtr.Zero : ((global::Java.Lang.Object) patchReporter).Handle);
				__args [3] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [4] = new JniArgumentValue (resultServiceClass == null ? IntPtr.Zero : ((global::Java.Lang.Object) resultServiceClass).Handle);
				__args [5] = new JniArgumentValue (upgradePatchProcessor == null ? IntPtr.Zero : ((global::Java.Lang.Object) upgradePatchProcessor).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Tinker.Tinker> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// All six wrappers stay reachable until the JNI call has returned.
				global::System.GC.KeepAlive (applicationLike);
				global::System.GC.KeepAlive (loadReporter);
				global::System.GC.KeepAlive (patchReporter);
				global::System.GC.KeepAlive (listener);
				global::System.GC.KeepAlive (resultServiceClass);
				global::System.GC.KeepAlive (upgradePatchProcessor);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerInstaller']/method[@name='onReceiveUpgradePatch' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onReceiveUpgradePatch", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void OnReceiveUpgradePatch (global::Android.Content.Context context, string patchLocation)
		{
			const string __id = "onReceiveUpgradePatch.(Landroid/content/Context;Ljava/lang/String;)V";
			// patchLocation becomes a Java local reference before the try block, so the finally
			// block can always delete it.
			var native_patchLocation = JNIEnv.NewString (patchLocation);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_patchLocation);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Freed whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_patchLocation);
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerInstaller']/method[@name='setLogIml' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.loader.shareutil.ShareTinkerLog.TinkerLogImp']]"
		[global::Android.Runtime.Register ("setLogIml", "(Lcom/tencent/tinker/loader/shareutil/ShareTinkerLog$TinkerLogImp;)V", "")]
		public static unsafe void SetLogIml (global::Com.Tencent.Tinker.Loader.Shareutil.ShareTinkerLog.ITinkerLogImp imp)
		{
			// The key uses $ in ShareTinkerLog$TinkerLogImp because the parameter type is a nested
			// Java type, and the key must keep that form.
			const string __id = "setLogIml.(Lcom/tencent/tinker/loader/shareutil/ShareTinkerLog$TinkerLogImp;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// imp is passed by its handle through a cast to Java.Lang.Object, so it must
				// derive from Java.Lang.Object. null passes Java null.
				__args [0] = new JniArgumentValue (imp == null ? IntPtr.Zero : ((global::Java.Lang.Object) imp).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (imp);
			}
		}

	}
}

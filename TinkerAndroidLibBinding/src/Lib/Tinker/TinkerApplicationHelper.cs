/*
 * Calls static Java helper methods through JNI to query and act on patch state for an
 * ApplicationLike object. One shared _members table, built for the Java class named in the
 * Register attribute, serves every call. Each method builds its JNI argument array on the stack
 * and converts managed arguments to JNI handles, with null becoming a zero handle. It then invokes
 * the Java method by its name-and-signature key and converts the result back to a managed string,
 * dictionary, File or bool. Managed strings become Java local references before a call and are
 * deleted afterwards, and every wrapper argument is kept alive until its call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Lib.Tinker {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']"
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/tinker/TinkerApplicationHelper", DoNotGenerateAcw=true)]
	public class TinkerApplicationHelper : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the bound Java class, read from the shared _members table. It hides
		/// the inherited member of the same name so code in this assembly can reach this class's
		/// reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating a new one. transfer tells the base
		/// whether this wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected TinkerApplicationHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method lookup table for this class, keyed by the Java class name in slash form. Every
		/// property and method below resolves through it, so that name must match the Java class
		/// exactly or lookups fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/tinker/TinkerApplicationHelper", typeof (TinkerApplicationHelper));
		/// <summary>
		/// Hands the runtime the same _members table. The attributes hide it from debugger views
		/// and editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class handle and the managed type this
		/// binding was registered for, both taken from _members.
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
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/constructor[@name='TinkerApplicationHelper' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TinkerApplicationHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the base constructor has already attached a Java peer, the constructor returns
			// and no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java constructor that takes no arguments and returns void.
			const string __id = "()V";
			// Creation happens in two steps with the handle attached in between.
			// StartCreateInstance obtains the Java object for the runtime type (GetType, so a
			// managed subclass is passed along). SetHandle takes over its local reference, and
			// FinishCreateInstance completes creation with this wrapper already bound.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/method[@name='cleanPatch' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike']]"
		[global::Android.Runtime.Register ("cleanPatch", "(Lcom/tencent/tinker/entry/ApplicationLike;)V", "")]
		public static unsafe void CleanPatch (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike)
		{
			// Key of the form name.descriptor. (Lcom/tencent/tinker/entry/ApplicationLike;)V means
			// one ApplicationLike argument and a void result, and it must match the Java method
			// exactly for the lookup to succeed.
			const string __id = "cleanPatch.(Lcom/tencent/tinker/entry/ApplicationLike;)V";
			try {
				// One slot per Java parameter, allocated on the stack so no managed array is
				// created. The pointer is valid only inside this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null wrapper is passed as a zero handle, which Java receives as null.
				// Otherwise the wrapper's current JNI handle is passed.
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the wrapper reachable until the JNI call has returned, so a collection
				// cannot release its Java reference while the handle is still in use.
				global::System.GC.KeepAlive (applicationLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/method[@name='getCurrentVersion' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike']]"
		[global::Android.Runtime.Register ("getCurrentVersion", "(Lcom/tencent/tinker/entry/ApplicationLike;)Ljava/lang/String;", "")]
		public static unsafe string GetCurrentVersion (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike)
		{
			// The descriptor ends in Ljava/lang/String;, so the Java method returns a String
			// object reference.
			const string __id = "getCurrentVersion.(Lcom/tencent/tinker/entry/ApplicationLike;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				// InvokeObjectMethod returns a reference that this method now owns and must hand
				// on or free.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Copies the Java string into a .NET string and frees the returned local
				// reference. A Java null comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (applicationLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/method[@name='getLoadDexesAndMd5' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike']]"
		[global::Android.Runtime.Register ("getLoadDexesAndMd5", "(Lcom/tencent/tinker/entry/ApplicationLike;)Ljava/util/HashMap;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, string> GetLoadDexesAndMd5 (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike)
		{
			// The Java method is declared to return a HashMap; the binding exposes it as
			// IDictionary<string, string>.
			const string __id = "getLoadDexesAndMd5.(Lcom/tencent/tinker/entry/ApplicationLike;)Ljava/util/HashMap;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned map as a JavaDictionary that takes over the local reference
				// and reaches the Java map through JNI.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (applicationLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/method[@name='getLoadLibraryAndMd5' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike']]"
		[global::Android.Runtime.Register ("getLoadLibraryAndMd5", "(Lcom/tencent/tinker/entry/ApplicationLike;)Ljava/util/HashMap;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, string> GetLoadLibraryAndMd5 (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike)
		{
			// Same call shape as GetLoadDexesAndMd5; only the keyed Java method differs.
			const string __id = "getLoadLibraryAndMd5.(Lcom/tencent/tinker/entry/ApplicationLike;)Ljava/util/HashMap;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result is wrapped the same way as in GetLoadDexesAndMd5, with ownership of
				// the local reference passing to the wrapper.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (applicationLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/method[@name='getPackageConfigs' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike']]"
		[global::Android.Runtime.Register ("getPackageConfigs", "(Lcom/tencent/tinker/entry/ApplicationLike;)Ljava/util/HashMap;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, string> GetPackageConfigs (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike)
		{
			// Third map-returning call, keyed on getPackageConfigs with the same one-argument
			// descriptor.
			const string __id = "getPackageConfigs.(Lcom/tencent/tinker/entry/ApplicationLike;)Ljava/util/HashMap;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (applicationLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/method[@name='getTinkerPatchDirectory' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike']]"
		[global::Android.Runtime.Register ("getTinkerPatchDirectory", "(Lcom/tencent/tinker/entry/ApplicationLike;)Ljava/io/File;", "")]
		public static unsafe global::Java.IO.File GetTinkerPatchDirectory (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike)
		{
			// The descriptor ends in Ljava/io/File;, so a java.io.File reference is returned.
			const string __id = "getTinkerPatchDirectory.(Lcom/tencent/tinker/entry/ApplicationLike;)Ljava/io/File;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Returns a Java.IO.File wrapper for the handle and takes over the local
				// reference. A null handle yields null.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (applicationLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/method[@name='isTinkerEnableAll' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike']]"
		[global::Android.Runtime.Register ("isTinkerEnableAll", "(Lcom/tencent/tinker/entry/ApplicationLike;)Z", "")]
		public static unsafe bool IsTinkerEnableAll (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike)
		{
			// The trailing Z in the descriptor is the JNI code for a boolean result.
			const string __id = "isTinkerEnableAll.(Lcom/tencent/tinker/entry/ApplicationLike;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				// The boolean comes back as a plain value, so there is no reference to release.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (applicationLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/method[@name='isTinkerEnableForDex' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike']]"
		[global::Android.Runtime.Register ("isTinkerEnableForDex", "(Lcom/tencent/tinker/entry/ApplicationLike;)Z", "")]
		public static unsafe bool IsTinkerEnableForDex (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike)
		{
			// Same pattern as IsTinkerEnableAll, keyed on isTinkerEnableForDex.
			const string __id = "isTinkerEnableForDex.(Lcom/tencent/tinker/entry/ApplicationLike;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (applicationLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/method[@name='isTinkerEnableForNativeLib' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike']]"
		[global::Android.Runtime.Register ("isTinkerEnableForNativeLib", "(Lcom/tencent/tinker/entry/ApplicationLike;)Z", "")]
		public static unsafe bool IsTinkerEnableForNativeLib (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike)
		{
			// Same pattern, keyed on isTinkerEnableForNativeLib.
			const string __id = "isTinkerEnableForNativeLib.(Lcom/tencent/tinker/entry/ApplicationLike;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (applicationLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/method[@name='isTinkerEnableForResource' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike']]"
		[global::Android.Runtime.Register ("isTinkerEnableForResource", "(Lcom/tencent/tinker/entry/ApplicationLike;)Z", "")]
		public static unsafe bool IsTinkerEnableForResource (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike)
		{
			// Same pattern, keyed on isTinkerEnableForResource.
			const string __id = "isTinkerEnableForResource.(Lcom/tencent/tinker/entry/ApplicationLike;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (applicationLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/method[@name='isTinkerLoadSuccess' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike']]"
		[global::Android.Runtime.Register ("isTinkerLoadSuccess", "(Lcom/tencent/tinker/entry/ApplicationLike;)Z", "")]
		public static unsafe bool IsTinkerLoadSuccess (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike)
		{
			// Same pattern, keyed on isTinkerLoadSuccess. The boolean is passed back unchanged.
			const string __id = "isTinkerLoadSuccess.(Lcom/tencent/tinker/entry/ApplicationLike;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (applicationLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/method[@name='loadArmLibrary' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("loadArmLibrary", "(Lcom/tencent/tinker/entry/ApplicationLike;Ljava/lang/String;)V", "")]
		public static unsafe void LoadArmLibrary (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike, string libName)
		{
			// Two-parameter descriptor: ApplicationLike, then String, with a void result.
			const string __id = "loadArmLibrary.(Lcom/tencent/tinker/entry/ApplicationLike;Ljava/lang/String;)V";
			// Creates a Java string local reference for libName before the try block, so the
			// finally clause can delete it once the call ends.
			var native_libName = JNIEnv.NewString (libName);
			try {
				// Slot order must follow the Java parameter order: index 0 is applicationLike and
				// index 1 is the library name.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				__args [1] = new JniArgumentValue (native_libName);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// JNI local references are limited per frame, so the string reference is freed
				// here whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_libName);
				global::System.GC.KeepAlive (applicationLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/method[@name='loadArmV7aLibrary' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("loadArmV7aLibrary", "(Lcom/tencent/tinker/entry/ApplicationLike;Ljava/lang/String;)V", "")]
		public static unsafe void LoadArmV7aLibrary (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike, string libName)
		{
			// Same pattern as LoadArmLibrary, keyed on loadArmV7aLibrary with the same descriptor.
			const string __id = "loadArmV7aLibrary.(Lcom/tencent/tinker/entry/ApplicationLike;Ljava/lang/String;)V";
			var native_libName = JNIEnv.NewString (libName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				__args [1] = new JniArgumentValue (native_libName);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Frees the library-name reference after the call, as in LoadArmLibrary.
				JNIEnv.DeleteLocalRef (native_libName);
				global::System.GC.KeepAlive (applicationLike);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.tinker']/class[@name='TinkerApplicationHelper']/method[@name='loadLibraryFromTinker' and count(parameter)=3 and parameter[1][@type='com.tencent.tinker.entry.ApplicationLike'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("loadLibraryFromTinker", "(Lcom/tencent/tinker/entry/ApplicationLike;Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool LoadLibraryFromTinker (global::Com.Tencent.Tinker.Entry.ApplicationLike applicationLike, string relativePath, string libname)
		{
			// Three parameters (ApplicationLike, String, String) and a boolean result, as the
			// descriptor states.
			const string __id = "loadLibraryFromTinker.(Lcom/tencent/tinker/entry/ApplicationLike;Ljava/lang/String;Ljava/lang/String;)Z";
			// Both strings become Java local references before the try block, and both are deleted
			// in the finally block after the call.
			var native_relativePath = JNIEnv.NewString (relativePath);
			var native_libname = JNIEnv.NewString (libname);
			try {
				// Three slots in declaration order: 0 is applicationLike, 1 is relativePath and 2
				// is libname.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (applicationLike == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationLike).Handle);
				__args [1] = new JniArgumentValue (native_relativePath);
				__args [2] = new JniArgumentValue (native_libname);
				// The Java method's boolean result is returned unchanged.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Each string reference created above is deleted exactly once, in the same order
				// it was created.
				JNIEnv.DeleteLocalRef (native_relativePath);
				JNIEnv.DeleteLocalRef (native_libname);
				global::System.GC.KeepAlive (applicationLike);
			}
		}

	}
}

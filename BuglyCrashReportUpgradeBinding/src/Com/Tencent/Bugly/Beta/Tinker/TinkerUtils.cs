/*
 * Exposes the static helpers and constants of the Java class TinkerUtils to managed code, along
 * with the nested ScreenState class and its IOnScreenOff callback interface. Each static method
 * and property converts its arguments to JNI values and calls the Java method named by a
 * "name.signature" id through the shared _members table. It then converts the result back,
 * releasing in a finally block any local references it created. The Error*, MinMemoryHeapSize and
 * Platform constants are C# consts, so they are copied into callers at build time.
 * IOnScreenOffInvoker lets managed code call a Java object that implements IOnScreenOff, and it
 * routes Java calls to managed implementations.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.Tinker;

// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']"
[global::Android.Runtime.Register ("com/tencent/bugly/beta/tinker/TinkerUtils", DoNotGenerateAcw=true)]
public partial class TinkerUtils : global::Java.Lang.Object {
	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/field[@name='ERROR_PATCH_CONDITION_NOT_SATISFIED']"
	[global::Android.Runtime.Register ("ERROR_PATCH_CONDITION_NOT_SATISFIED")]
	public const int ErrorPatchConditionNotSatisfied = (int) -24;
	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/field[@name='ERROR_PATCH_CRASH_LIMIT']"
	[global::Android.Runtime.Register ("ERROR_PATCH_CRASH_LIMIT")]
	public const int ErrorPatchCrashLimit = (int) -23;
	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/field[@name='ERROR_PATCH_GOOGLEPLAY_CHANNEL']"
	[global::Android.Runtime.Register ("ERROR_PATCH_GOOGLEPLAY_CHANNEL")]
	public const int ErrorPatchGoogleplayChannel = (int) -20;
	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/field[@name='ERROR_PATCH_MEMORY_LIMIT']"
	[global::Android.Runtime.Register ("ERROR_PATCH_MEMORY_LIMIT")]
	public const int ErrorPatchMemoryLimit = (int) -22;
	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/field[@name='ERROR_PATCH_ROM_SPACE']"
	[global::Android.Runtime.Register ("ERROR_PATCH_ROM_SPACE")]
	public const int ErrorPatchRomSpace = (int) -21;
	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/field[@name='MIN_MEMORY_HEAP_SIZE']"
	[global::Android.Runtime.Register ("MIN_MEMORY_HEAP_SIZE")]
	public const int MinMemoryHeapSize = (int) 45;
	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/field[@name='PLATFORM']"
	[global::Android.Runtime.Register ("PLATFORM")]
	public const string Platform = (string) "platform";
	/// <summary>
	/// Handle of the TinkerUtils Java class, read from _members. The nested types read their own
	/// class handles the same way.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[EditorBrowsable (EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[EditorBrowsable (EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[EditorBrowsable (EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used when the runtime wraps an existing Java object. transfer says whether this peer takes
	/// ownership of javaReference.
	/// </summary>
	protected TinkerUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe TinkerUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle that is already present means this peer is attached to a Java object, so no
		// second Java instance is created.
		if (Handle != IntPtr.Zero)
			return;

		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/field[@name='isBackground']/setter[@name='setBackground']"
	public static unsafe bool Background {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='isBackground' and count(parameter)=0]"
		[global::Android.Runtime.Register ("isBackground", "()Z", "")]
		get {
			// The id joins the Java method name and its JNI signature. ()Z means no arguments and
			// a boolean result.
			const string __id = "isBackground.()Z";
			return _members.StaticMethods.InvokeBooleanMethod (__id, null);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='setBackground' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setBackground", "(Z)V", "")]
		set {
			// (Z)V takes one boolean and returns nothing. The setter's value is the only argument.
			const string __id = "setBackground.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/field[@name='isGooglePlay']"
	public static unsafe bool IsGooglePlay {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='isGooglePlay' and count(parameter)=0]"
		[global::Android.Runtime.Register ("isGooglePlay", "()Z", "")]
		get {
			// Only a getter exists, so IsGooglePlay cannot be assigned from managed code.
			const string __id = "isGooglePlay.()Z";
			return _members.StaticMethods.InvokeBooleanMethod (__id, null);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='bytesToHexString' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='boolean']]"
	[global::Android.Runtime.Register ("bytesToHexString", "([BZ)Ljava/lang/String;", "")]
	public static unsafe string? BytesToHexString (byte[]? p0, bool p1)
	{
		// Copies p0 into a new Java byte array and returns a local reference to it. A 3-byte p0,
		// for example, becomes a Java byte[3] holding the same values.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (p1);
			// ([BZ) is a byte array followed by a boolean, and Ljava/lang/String; is the return
			// type. Together they select this Java method.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("bytesToHexString.([BZ)Ljava/lang/String;", __args);
			// Converts the returned Java String to a managed string and releases its local
			// reference. A null Java result comes back as null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Skipped for a null p0, because there is no managed array to copy back into.
			if (p0 != null) {
				// Copies the Java array back into p0 so that any change the Java method made to
				// the bytes shows up in the caller's array. Only then is the local reference
				// freed.
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='checkForPatchRecover' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
	[global::Android.Runtime.Register ("checkForPatchRecover", "(JI)I", "")]
	public static unsafe int CheckForPatchRecover (long p0, int p1)
	{
		const string __id = "checkForPatchRecover.(JI)I";
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (p0);
		__args [1] = new JniArgumentValue (p1);
		return _members.StaticMethods.InvokeInt32Method (__id, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='checkRomSpaceEnough' and count(parameter)=1 and parameter[1][@type='long']]"
	[global::Android.Runtime.Register ("checkRomSpaceEnough", "(J)Z", "")]
	public static unsafe bool CheckRomSpaceEnough (long p0)
	{
		// (J)Z takes one long and returns a boolean directly.
		const string __id = "checkRomSpaceEnough.(J)Z";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0);
		return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.io.File']]"
	[global::Android.Runtime.Register ("copy", "(Ljava/io/File;Ljava/io/File;)Z", "")]
	public static unsafe bool Copy (global::Java.IO.File? p0, global::Java.IO.File? p1)
	{
		// Both files go to Java as the handles of their existing wrappers. No new references are
		// created, so finally only needs KeepAlive.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			return _members.StaticMethods.InvokeBooleanMethod ("copy.(Ljava/io/File;Ljava/io/File;)Z", __args);
		} finally {
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='getExceptionCauseString' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
	[global::Android.Runtime.Register ("getExceptionCauseString", "(Ljava/lang/Throwable;)Ljava/lang/String;", "")]
	public static unsafe string GetExceptionCauseString (global::Java.Lang.Throwable? p0)
	{
		// Passes the Throwable's existing handle. GetString releases the local reference of the
		// returned String while converting it.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getExceptionCauseString.(Ljava/lang/Throwable;)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='getSignature' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register ("getSignature", "(Landroid/content/Context;)Ljava/lang/String;", "")]
	public static unsafe string GetSignature (global::Android.Content.Context? p0)
	{
		// Passes the Context by handle and converts the returned Java String to a managed string,
		// releasing its local reference in the process.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getSignature.(Landroid/content/Context;)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='isXposedExists' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
	[global::Android.Runtime.Register ("isXposedExists", "(Ljava/lang/Throwable;)Z", "")]
	public static unsafe bool IsXposedExists (global::Java.Lang.Throwable? p0)
	{
		// The Throwable goes in by handle and a boolean comes straight back, so there is no result
		// reference to release.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			return _members.StaticMethods.InvokeBooleanMethod ("isXposedExists.(Ljava/lang/Throwable;)Z", __args);
		} finally {
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='readBytes' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
	[global::Android.Runtime.Register ("readBytes", "(Ljava/io/InputStream;)[B", "")]
	public static unsafe byte[] ReadBytes (global::System.IO.Stream? p0)
	{
		// Wraps the managed Stream in a Java InputStream and returns a local reference to that
		// adapter. The reference is deleted in finally once the Java call is done.
		var native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("readBytes.(Ljava/io/InputStream;)[B", __args);
			// Copies the returned Java byte[] into a new managed byte[] and releases its local
			// reference. The cast is needed because GetArray returns Array.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='readJarEntry' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("readJarEntry", "(Ljava/io/File;Ljava/lang/String;)[B", "")]
	public static unsafe byte[] ReadJarEntry (global::Java.IO.File? p0, string? p1)
	{
		// The entry name becomes a new Java String local reference, which is released in finally
		// whether or not the call throws.
		IntPtr native_p1 = JNIEnv.NewString (p1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (native_p1);
			// The File parameter selects this overload, and its JNI signature begins with
			// Ljava/io/File; rather than the JarFile forms below.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("readJarEntry.(Ljava/io/File;Ljava/lang/String;)[B", __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
		} finally {
			JNIEnv.DeleteLocalRef (native_p1);
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='readJarEntry' and count(parameter)=2 and parameter[1][@type='java.util.jar.JarFile'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("readJarEntry", "(Ljava/util/jar/JarFile;Ljava/lang/String;)[B", "")]
	public static unsafe byte[] ReadJarEntry (global::Java.Util.Jar.JarFile? p0, string? p1)
	{
		// Same flow as the File overload, but the archive is passed as an already open JarFile.
		IntPtr native_p1 = JNIEnv.NewString (p1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (native_p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("readJarEntry.(Ljava/util/jar/JarFile;Ljava/lang/String;)[B", __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
		} finally {
			JNIEnv.DeleteLocalRef (native_p1);
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='readJarEntry' and count(parameter)=2 and parameter[1][@type='java.util.jar.JarFile'] and parameter[2][@type='java.util.jar.JarEntry']]"
	[global::Android.Runtime.Register ("readJarEntry", "(Ljava/util/jar/JarFile;Ljava/util/jar/JarEntry;)[B", "")]
	public static unsafe byte[] ReadJarEntry (global::Java.Util.Jar.JarFile? p0, global::Java.Util.Jar.JarEntry? p1)
	{
		// With a JarEntry instead of a name, both arguments are existing handles, so nothing is
		// created here and nothing needs deleting.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("readJarEntry.(Ljava/util/jar/JarFile;Ljava/util/jar/JarEntry;)[B", __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
		} finally {
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/method[@name='rollbackPatch' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register ("rollbackPatch", "(Landroid/content/Context;)V", "")]
	public static unsafe void RollbackPatch (global::Android.Content.Context? p0)
	{
		// Passes the Context by handle to a void Java method. KeepAlive in finally holds the
		// Context wrapper until the call returns.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.StaticMethods.InvokeVoidMethod ("rollbackPatch.(Landroid/content/Context;)V", __args);
		} finally {
			GC.KeepAlive (p0);
		}
	}

	/// <summary>
	/// Binds TinkerUtils to its Java class. The ids used by the static members above are resolved
	/// against this class.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/bugly/beta/tinker/TinkerUtils", typeof (TinkerUtils));

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils.ScreenState']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/tinker/TinkerUtils$ScreenState", DoNotGenerateAcw=true)]
	public partial class ScreenState : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the nested Java class, which ScreenState reads through its own _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor, and it wraps an existing Java reference. Managed code
		/// therefore cannot create a ScreenState itself and only receives ones made in Java.
		/// </summary>
		protected ScreenState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Uses the JNI binary name, in which $ separates the nested class from TinkerUtils.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/bugly/beta/tinker/TinkerUtils$ScreenState", typeof (ScreenState));

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/interface[@name='TinkerUtils.ScreenState.IOnScreenOff']"
		[global::Android.Runtime.Register ("com/tencent/bugly/beta/tinker/TinkerUtils$ScreenState$IOnScreenOff", "", "Com.Tencent.Bugly.Beta.Tinker.TinkerUtils/ScreenState/IOnScreenOffInvoker")]
		public partial interface IOnScreenOff : IJavaObject, IDisposable, IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/interface[@name='TinkerUtils.ScreenState.IOnScreenOff']/method[@name='onScreenOff' and count(parameter)=0]"
			[global::Android.Runtime.Register ("onScreenOff", "()V", "GetOnScreenOffHandler:Com.Tencent.Bugly.Beta.Tinker.TinkerUtils/ScreenState/IOnScreenOffInvoker, BuglyCrashReportUpgradeBinding")]
			void OnScreenOff ();
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUtils']/interface[@name='TinkerUtils.ScreenState.IOnScreenOff']"
		[global::Android.Runtime.Register ("com/tencent/bugly/beta/tinker/TinkerUtils$ScreenState$IOnScreenOff", DoNotGenerateAcw=true)]
		internal class IOnScreenOffInvoker : global::Java.Lang.Object, IOnScreenOff {

			/// <summary>
			/// Global reference to the wrapped object's own runtime class. It is set in the
			/// constructor, released in Dispose and kept per instance, unlike java_class_ref.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Class handle of the IOnScreenOff interface itself. Validate uses it to check that a
			/// handle implements the interface.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[EditorBrowsable (EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[EditorBrowsable (EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[EditorBrowsable (EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed object for handle, typed as IOnScreenOff. transfer decides
			/// whether the returned wrapper owns the reference.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy \'DynamicallyAccessedMembersAttribute\' in call to target method. The return value of the source method does not have matching annotations.", Justification = "This line can't change, because otherwise we will break the marshaling infra in the static method.")]
			public static new IOnScreenOff? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerUtils.ScreenState.IOnScreenOff> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle to an object that does not implement
			/// IOnScreenOff is rejected before the invoker takes it over. The exception message
			/// names the object's actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.tencent.bugly.beta.tinker.TinkerUtils.ScreenState.IOnScreenOff"));
				return handle;
			}

			/// <summary>
			/// Releases the per-instance global class reference before the base disposal. Resetting
			/// the field to zero makes a second Dispose skip the delete.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2080:\'target\' argument does not satisfy \'DynamicallyAccessedMembersAttribute\' in call to target method. The value passed to implicit \'this\' parameter does not satisfy requirements.", Justification = "Generated interface Invoker holds no references to implemented interfaces.")]
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Fetches the object's class as a local reference, promotes it to a global one kept
			/// for ThresholdClass and method lookups, then frees the local one. A global reference
			/// stays valid across later JNI calls and threads, while the local one does not.
			/// </summary>
			public IOnScreenOffInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_onScreenOff;
#pragma warning disable 0169
			static Delegate GetOnScreenOffHandler ()
			{
				return cb_onScreenOff ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnScreenOff);
			}

			/// <summary>
			/// Entry point for Java calls to onScreenOff on an object backed by a managed
			/// implementation. It finds that managed object and calls its OnScreenOff.
			/// </summary>
			static void n_OnScreenOff (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerUtils.ScreenState.IOnScreenOff> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnScreenOff ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for onScreenOff. Zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_onScreenOff;
			public unsafe void OnScreenOff ()
			{
				// Looked up against class_ref, the object's own class, on the first call only.
				// Later calls on this invoker reuse the cached ID.
				if (id_onScreenOff == IntPtr.Zero)
					id_onScreenOff = JNIEnv.GetMethodID (class_ref, "onScreenOff", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onScreenOff);
			}

			/// <summary>
			/// Names the interface's Java class. java_class_ref and JniPeerMembers both read from
			/// here.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/tinker/TinkerUtils$ScreenState$IOnScreenOff", typeof (IOnScreenOffInvoker));
		}
	}
}

/*
 * Binds a Java file utility class's static methods for testing a file name and for reading a File,
 * a path or a stream into bytes. String arguments become Java local strings, File arguments are
 * passed by handle, and .NET streams are wrapped in a Java InputStream adapter; each created local
 * reference is released in a finally block. Each byte-array result is converted from the returned
 * Java array into a new managed array, and that conversion also releases the returned reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='FileUtils']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/util/FileUtils", DoNotGenerateAcw=true)]
	public sealed class FileUtils : global::Java.Lang.Object {
		/// <summary>
		/// Java class handle, taken from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		/// <summary>
		/// Static member table tying this type to its Java class name; every call here is looked up
		/// through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/tencent/tinker/android/dex/util/FileUtils", typeof (FileUtils));

		/// <summary>
		/// Wraps an existing Java reference under the given ownership; code outside this assembly
		/// has no constructor to call and uses only the static methods.
		/// </summary>
		internal FileUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='FileUtils']/method[@name='hasArchiveSuffix' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("hasArchiveSuffix", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool HasArchiveSuffix (string fileName)
		{
			// The managed string is converted to a new Java string, and its local reference is
			// released in finally whether or not the call throws.
			IntPtr native_fileName = JNIEnv.NewString (fileName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_fileName);
				// Calls hasArchiveSuffix, whose signature (Ljava/lang/String;)Z means one String
				// in and a boolean out.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("hasArchiveSuffix.(Ljava/lang/String;)Z", __args);
					return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_fileName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='FileUtils']/method[@name='readFile' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[global::Android.Runtime.Register ("readFile", "(Ljava/io/File;)[B", "")]
		public static unsafe byte[] ReadFile (global::Java.IO.File file)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null File is sent as a null Java reference instead of failing on the cast.
				__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("readFile.(Ljava/io/File;)[B", __args);
				// TransferLocalRef hands the returned local reference to the conversion, which
				// copies the Java bytes into a new managed array and releases the reference, so no
				// cleanup of the result is needed here.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Keeps the File wrapper alive until Java has finished with its handle.
				global::System.GC.KeepAlive (file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='FileUtils']/method[@name='readFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("readFile", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] ReadFile (string fileName)
		{
			// Path overload: the string is marshalled as in HasArchiveSuffix, and the result is
			// converted as in the File overload.
			IntPtr native_fileName = JNIEnv.NewString (fileName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_fileName);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("readFile.(Ljava/lang/String;)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_fileName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='FileUtils']/method[@name='readStream' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[global::Android.Runtime.Register ("readStream", "(Ljava/io/InputStream;)[B", "")]
		public static unsafe byte[] ReadStream (global::System.IO.Stream @is)
		{
			// The .NET stream is wrapped in a Java InputStream adapter, so Java reads from it
			// through calls back into managed code; the stream must stay readable until the call
			// returns.
			IntPtr native_is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@is);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_is);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("readStream.(Ljava/io/InputStream;)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Releases the adapter's local reference, then keeps the managed stream reachable
				// until this point.
				JNIEnv.DeleteLocalRef (native_is);
				global::System.GC.KeepAlive (@is);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='FileUtils']/method[@name='readStream' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("readStream", "(Ljava/io/InputStream;I)[B", "")]
		public static unsafe byte[] ReadStream (global::System.IO.Stream @is, int initSize)
		{
			// Same as the one-argument overload, with initSize added and passed through as a Java
			// int in the second argument slot.
			IntPtr native_is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@is);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_is);
				__args [1] = new JniArgumentValue (initSize);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("readStream.(Ljava/io/InputStream;I)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_is);
				global::System.GC.KeepAlive (@is);
			}
		}
	}
}

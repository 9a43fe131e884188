using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Util {

	[global::Android.Runtime.RegisterAttribute ("com/tencent/tinker/commons/util/DigestUtil", DoNotGenerateAcw=true)]
	public sealed partial class DigestUtil : global::Java.Lang.Object {
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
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
		/// Wraps an existing Java DigestUtil reference. The transfer argument decides whether this
		/// wrapper takes over that reference.
		/// </summary>
		internal DigestUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI class name must match the Java class exactly, or every member lookup below
		/// fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/util/DigestUtil", typeof (DigestUtil));
		
		[Register ("getCRC32", "([BII)J", "")]
		unsafe public static long GetCRC32 (byte[] data, int off, int length)
		{
			// The Java side works on a copy of data, not on the managed array itself.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (off);
				__args [2] = new global::Java.Interop.JniArgumentValue (length);
				// The "name.signature" id must match the Java method exactly, or the lookup fails
				// at call time.
				var __rm = _members.StaticMethods.InvokeInt64Method ("getCRC32.([BII)J", __args);
				return __rm;
			} finally {
				// Copies the Java array back so data reflects any change, then frees the local
				// reference. This is skipped for null data, where there is no copy to sync.
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until the native call and the copy-back have finished.
				global::System.GC.KeepAlive (data);
			}
		}

		[Register ("getCRC32", "(Ljava/io/File;)J", "")]
		unsafe public static long GetCRC32 (global::Java.IO.File @file)
		{
			const string __id = "getCRC32.(Ljava/io/File;)J";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null file reaches Java as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((@file == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) @file).Handle);
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (@file);
			}
		}

		[Register ("getCRC32", "(Ljava/io/InputStream;)J", "")]
		unsafe public static long GetCRC32 (global::System.IO.Stream @is)
		{
			// Wraps the managed stream in a Java InputStream. Its local reference is freed in the
			// finally block, even if the call throws.
			IntPtr native_is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@is);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_is);
				var __rm = _members.StaticMethods.InvokeInt64Method ("getCRC32.(Ljava/io/InputStream;)J", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_is);
				global::System.GC.KeepAlive (@is);
			}
		}

	}
}

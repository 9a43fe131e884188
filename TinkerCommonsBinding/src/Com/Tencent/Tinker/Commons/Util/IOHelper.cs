using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Util {

	[global::Android.Runtime.RegisterAttribute ("com/tencent/tinker/commons/util/IOHelper", DoNotGenerateAcw=true)]
	public sealed partial class IOHelper : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class. It hides the base class member of the same name.
		/// </summary>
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

		internal IOHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every JNI lookup in this class goes through these members, so the class name must match
		/// the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/util/IOHelper", typeof (IOHelper));
		

		[Register (".ctor", "()V", "")]
		public unsafe IOHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already bound, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object for the runtime type, so a managed subclass gets its own
			// Java peer rather than a plain IOHelper.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Takes over the local reference returned above and binds it before
			// FinishCreateInstance runs against this instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.util']/class[@name='IOHelper']/method[@name='closeQuietly' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("closeQuietly", "(Ljava/lang/Object;)V", "")]
		unsafe public static void CloseQuietly (global::Java.Lang.Object obj)
		{
			const string __id = "closeQuietly.(Ljava/lang/Object;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null obj reaches Java as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : obj.Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps obj, and with it its Java reference, alive until the Java call has
				// returned.
				global::System.GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.util']/class[@name='IOHelper']/method[@name='copyStream' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='java.io.OutputStream']]"
		[Register ("copyStream", "(Ljava/io/InputStream;Ljava/io/OutputStream;)V", "")]
		unsafe public static void CopyStream (global::System.IO.Stream @is, global::System.IO.Stream os)
		{
			// Both streams are wrapped as Java streams held by local references. The finally block
			// frees both, whether or not copyStream throws.
			IntPtr native_is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@is);
			IntPtr native_os = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (os);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_is);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_os);
				_members.StaticMethods.InvokeVoidMethod ("copyStream.(Ljava/io/InputStream;Ljava/io/OutputStream;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_is);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_os);
				// Keeps the managed streams alive while Java still reads from and writes to their
				// wrappers.
				global::System.GC.KeepAlive (@is);
				global::System.GC.KeepAlive (os);
			}
		}

	}
}

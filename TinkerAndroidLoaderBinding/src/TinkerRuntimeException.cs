/*
 * Wraps a Java runtime exception class so that managed code can create and throw it through JNI.
 * Each public constructor builds a Java string from the message and asks the shared _members table
 * to allocate a Java object of the runtime type. It then takes ownership of the returned reference
 * and runs the matching Java constructor. The handle-taking constructor instead adopts a Java
 * object that already exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Loader {
	[Register ("com/tencent/tinker/loader/TinkerRuntimeException", DoNotGenerateAcw=true)]
	public class TinkerRuntimeException : global::Java.Lang.RuntimeException {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Member lookup for the Java class named here. Every handle and constructor call in this
		/// class goes through it, so the name must match the Java class exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/loader/TinkerRuntimeException", typeof (TinkerRuntimeException));

		protected TinkerRuntimeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe TinkerRuntimeException (string? detailMessage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is a local reference, and the finally block deletes it even when
			// creation throws.
			IntPtr native_detailMessage = JNIEnv.NewString (detailMessage);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_detailMessage);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				// The handle must be set before FinishCreateInstance so that the constructor call
				// targets this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_detailMessage);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe TinkerRuntimeException (string? detailMessage, global::Java.Lang.Throwable? throwable) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_detailMessage = JNIEnv.NewString (detailMessage);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_detailMessage);
				// A null throwable is passed as a null Java reference.
				__args [1] = new JniArgumentValue (throwable == null ? IntPtr.Zero : ((global::Java.Lang.Object) throwable).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_detailMessage);
				// Keeps the managed throwable alive until the JNI call is done, so that its handle
				// stays valid.
				global::System.GC.KeepAlive (throwable);
			}
		}

	}
}

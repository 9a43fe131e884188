/*
 * Exposes the Java class com/tencent/bugly/crashreport/inner/InnerApi, which has a no-argument
 * constructor and three static void methods that take crash details as strings. Each static method
 * turns its managed arguments into Java local references and calls its Java method through the
 * shared _members table, using a key that joins the method name and its JNI signature. Every
 * reference it creates is deleted in a finally block, so it is released even if the Java call
 * throws. None of these methods is virtual, so no handler delegates exist and Java calls never
 * reach managed overrides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Crashreport.Inner {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.crashreport.inner']/class[@name='InnerApi']"
	[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/inner/InnerApi", DoNotGenerateAcw=true)]
	public class InnerApi : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for the InnerApi Java class. Every static call and the constructor go through
		/// it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/crashreport/inner/InnerApi", typeof (InnerApi));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Lets the Invoke helpers and the runtime tell a plain InnerApi from a managed subclass
		/// when choosing which Java class to use.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an InnerApi instance that already exists on the Java side, without calling a Java
		/// constructor.
		/// </summary>
		protected InnerApi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe InnerApi () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means Java already created the object and only the managed peer is
			// being attached, so no new instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is set before FinishCreateInstance runs the Java constructor, so
				// calls back into managed code during construction find this peer.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport.inner']/class[@name='InnerApi']/method[@name='postCocos2dxCrashAsync' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("postCocos2dxCrashAsync", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void PostCocos2dxCrashAsync (int p0, string? p1, string? p2, string? p3)
		{
			// All three strings are converted before the try block, so the finally block can
			// delete each reference.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The int goes by value and needs no cleanup.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				_members.StaticMethods.InvokeVoidMethod ("postCocos2dxCrashAsync.(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport.inner']/class[@name='InnerApi']/method[@name='postH5CrashAsync' and count(parameter)=5 and parameter[1][@type='java.lang.Thread'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("postH5CrashAsync", "(Ljava/lang/Thread;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "")]
		public static unsafe void PostH5CrashAsync (global::Java.Lang.Thread? p0, string? p1, string? p2, string? p3, global::System.Collections.Generic.IDictionary<string, string>? p4)
		{
			// The dictionary becomes a Java map local reference and is deleted alongside the three
			// strings.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JavaDictionary<string, string>.ToLocalJniHandle (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// A null thread becomes a zero handle, which JNI passes to Java as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				_members.StaticMethods.InvokeVoidMethod ("postH5CrashAsync.(Ljava/lang/Thread;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				// The thread and the dictionary wrappers stay reachable until the call has
				// returned, because only their handles went into the arguments.
				GC.KeepAlive (p0);
				GC.KeepAlive (p4);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport.inner']/class[@name='InnerApi']/method[@name='postU3dCrashAsync' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("postU3dCrashAsync", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void PostU3dCrashAsync (string? p0, string? p1, string? p2)
		{
			// Same steps as the other post methods but with three string arguments and no
			// primitive.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod ("postU3dCrashAsync.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

	}
}

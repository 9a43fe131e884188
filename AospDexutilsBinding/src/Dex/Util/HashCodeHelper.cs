/*
 * Binds a Java static hash method that takes a variable number of Java objects. The params array
 * is copied into a Java Object array and passed to the method, then copied back and released, and
 * the returned int is handed through unchanged.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='HashCodeHelper']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/util/HashCodeHelper", DoNotGenerateAcw=true)]
	public sealed class HashCodeHelper : global::Java.Lang.Object {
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

		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/tencent/tinker/android/dex/util/HashCodeHelper", typeof (HashCodeHelper));

		/// <summary>
		/// Wraps an existing Java reference; code outside this assembly has no constructor to call
		/// and uses only the static Hash method.
		/// </summary>
		internal HashCodeHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='HashCodeHelper']/method[@name='hash' and count(parameter)=1 and parameter[1][@type='java.lang.Object...']]"
		[global::Android.Runtime.Register ("hash", "([Ljava/lang/Object;)I", "")]
		public static unsafe int Hash (params global::Java.Lang.Object[] values)
		{
			// Through params, Hash(a, b) builds a two-element array and Hash() builds an empty
			// one, so in both cases a Java array is created here and released later.
			IntPtr native_values = JNIEnv.NewArray (values);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_values);
				var __rm = _members.StaticMethods.InvokeInt32Method ("hash.([Ljava/lang/Object;)I", __args);
					return __rm;
			} finally {
				// The guard skips copy-back and release for a null array, which happens only when
				// a caller explicitly passes null as the whole array.
				if (values != null) {
					JNIEnv.CopyArray (native_values, values);
					JNIEnv.DeleteLocalRef (native_values);
				}

				// Keeps the managed array, and through it its element wrappers, reachable until
				// Java returns.
				global::System.GC.KeepAlive (values);
			}
		}
	}
}

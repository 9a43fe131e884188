/*
 * Exposes a Java utility class's static comparison methods to C#, with one managed overload per
 * Java signature covering scalar pairs, primitive arrays and object arrays. Each array overload
 * copies its managed arrays into new Java arrays and places the handles in a stack-allocated
 * argument block. It then calls a static int method, looked up by name and JNI signature through
 * the shared peer-members table. In a finally block it copies the Java contents back, releases the
 * local references and keeps the managed arguments alive. Scalar overloads pass their values
 * directly with no marshalling, every overload returns the Java method's int as is, and the class
 * holds no instance state.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/util/CompareUtils", DoNotGenerateAcw=true)]
	public sealed class CompareUtils : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class, resolved through the shared peer-members table, so every
		/// member here refers to the same class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the per-class member table that the static invocations below are
		/// looked up in.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class that the binding base class uses as its dispatch threshold; here
		/// it is always the bound class, taken from the same member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of the threshold class, read from the same member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Single static table tying this managed type to the Java class name; every call below
		/// goes through it, and the JNI type name here must match the one in the Register
		/// attribute.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/tencent/tinker/android/dex/util/CompareUtils", typeof (CompareUtils));

		/// <summary>
		/// Wraps an existing Java reference, and transfer says whether the wrapper takes over
		/// releasing it; code outside this assembly has no constructor to call and uses only the
		/// static methods.
		/// </summary>
		internal CompareUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='aArrCompare' and count(parameter)=2 and parameter[1][@type='java.lang.Comparable[]'] and parameter[2][@type='java.lang.Comparable[]']]"
		[global::Android.Runtime.Register ("aArrCompare", "([Ljava/lang/Comparable;[Ljava/lang/Comparable;)I", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends java.lang.Comparable<T>"})]
		public static unsafe int AArrCompare (global::Java.Lang.Object[] aArrA, global::Java.Lang.Object[] aArrB)
		{
			// Both arrays are copied into fresh Java arrays before the call; their local
			// references must be released in the finally block, because the JNI local reference
			// table is limited and would otherwise fill up in long-running callers.
			IntPtr native_aArrA = JNIEnv.NewArray (aArrA);
			IntPtr native_aArrB = JNIEnv.NewArray (aArrB);
			try {
				// Two-slot argument block on the stack; slot order must match the parameter order
				// in the JNI signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_aArrA);
				__args [1] = new JniArgumentValue (native_aArrB);
				// The lookup key is the Java method name, a dot, then its JNI signature: here two
				// java.lang.Comparable arrays in and an int out. The key must agree with the
				// Register attribute, otherwise the lookup fails at run time.
				var __rm = _members.StaticMethods.InvokeInt32Method ("aArrCompare.([Ljava/lang/Comparable;[Ljava/lang/Comparable;)I", __args);
					return __rm;
			} finally {
				// Java may change array elements during the call, so the contents are copied back
				// into the managed array before its Java copy is released; the guard skips both
				// steps for a null argument.
				if (aArrA != null) {
					JNIEnv.CopyArray (native_aArrA, aArrA);
					// Because this runs in finally, the JNI slot is freed even when the Java call
					// threw.
					JNIEnv.DeleteLocalRef (native_aArrA);
				}
				if (aArrB != null) {
					JNIEnv.CopyArray (native_aArrB, aArrB);
					JNIEnv.DeleteLocalRef (native_aArrB);
				}

				// Keeps the managed arrays reachable until the Java call has finished, so their
				// Java peers cannot be collected while still in use.
				global::System.GC.KeepAlive (aArrA);
				global::System.GC.KeepAlive (aArrB);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='aArrCompare' and count(parameter)=3 and parameter[1][@type='java.lang.Object[]'] and parameter[2][@type='java.lang.Object[]'] and parameter[3][@type='java.util.Comparator']]"
		[global::Android.Runtime.Register ("aArrCompare", "([Ljava/lang/Object;[Ljava/lang/Object;Ljava/util/Comparator;)I", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe int AArrCompare (global::Java.Lang.Object[] aArrA, global::Java.Lang.Object[] aArrB, global::Java.Util.IComparator cmptor)
		{
			// Same marshalling as the two-argument overload, but the JNI signature types the
			// elements as plain java.lang.Object and adds a java.util.Comparator as a third
			// argument.
			IntPtr native_aArrA = JNIEnv.NewArray (aArrA);
			IntPtr native_aArrB = JNIEnv.NewArray (aArrB);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_aArrA);
				__args [1] = new JniArgumentValue (native_aArrB);
				// A null comparator is passed as a zero handle, which Java sees as null, instead
				// of failing on the cast here.
				__args [2] = new JniArgumentValue ((cmptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cmptor).Handle);
				var __rm = _members.StaticMethods.InvokeInt32Method ("aArrCompare.([Ljava/lang/Object;[Ljava/lang/Object;Ljava/util/Comparator;)I", __args);
					return __rm;
			} finally {
				if (aArrA != null) {
					JNIEnv.CopyArray (native_aArrA, aArrA);
					JNIEnv.DeleteLocalRef (native_aArrA);
				}
				if (aArrB != null) {
					JNIEnv.CopyArray (native_aArrB, aArrB);
					JNIEnv.DeleteLocalRef (native_aArrB);
				}

				global::System.GC.KeepAlive (aArrA);
				global::System.GC.KeepAlive (aArrB);
				// The comparator is also kept alive, because only its raw handle was placed in the
				// argument block.
				global::System.GC.KeepAlive (cmptor);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='sArrCompare' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("sArrCompare", "([B[B)I", "")]
		public static unsafe int SArrCompare (byte[] sbyteArrA, byte[] sbyteArrB)
		{
			// C# byte arrays map to Java byte[], whose elements Java treats as signed, so a
			// managed 200 (bits 0xC8) arrives in Java as -56; how that value is compared is up to
			// the Java method.
			IntPtr native_sbyteArrA = JNIEnv.NewArray (sbyteArrA);
			IntPtr native_sbyteArrB = JNIEnv.NewArray (sbyteArrB);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_sbyteArrA);
				__args [1] = new JniArgumentValue (native_sbyteArrB);
				// JNI signature ([B[B)I: two byte arrays in, int out.
				var __rm = _members.StaticMethods.InvokeInt32Method ("sArrCompare.([B[B)I", __args);
					return __rm;
			} finally {
				if (sbyteArrA != null) {
					// Copy-back and release use the same null guard as the other array overloads,
					// so changes Java made to the elements are visible to the caller afterwards.
					JNIEnv.CopyArray (native_sbyteArrA, sbyteArrA);
					JNIEnv.DeleteLocalRef (native_sbyteArrA);
				}
				if (sbyteArrB != null) {
					JNIEnv.CopyArray (native_sbyteArrB, sbyteArrB);
					JNIEnv.DeleteLocalRef (native_sbyteArrB);
				}

				global::System.GC.KeepAlive (sbyteArrA);
				global::System.GC.KeepAlive (sbyteArrB);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='sArrCompare' and count(parameter)=2 and parameter[1][@type='int[]'] and parameter[2][@type='int[]']]"
		[global::Android.Runtime.Register ("sArrCompare", "([I[I)I", "")]
		public static unsafe int SArrCompare (int[] sintArrA, int[] sintArrB)
		{
			// Int-array overload with identical marshalling and the signature ([I[I)I.
			IntPtr native_sintArrA = JNIEnv.NewArray (sintArrA);
			IntPtr native_sintArrB = JNIEnv.NewArray (sintArrB);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_sintArrA);
				__args [1] = new JniArgumentValue (native_sintArrB);
				var __rm = _members.StaticMethods.InvokeInt32Method ("sArrCompare.([I[I)I", __args);
					return __rm;
			} finally {
				if (sintArrA != null) {
					JNIEnv.CopyArray (native_sintArrA, sintArrA);
					JNIEnv.DeleteLocalRef (native_sintArrA);
				}
				if (sintArrB != null) {
					JNIEnv.CopyArray (native_sintArrB, sintArrB);
					JNIEnv.DeleteLocalRef (native_sintArrB);
				}

				global::System.GC.KeepAlive (sintArrA);
				global::System.GC.KeepAlive (sintArrB);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='sArrCompare' and count(parameter)=2 and parameter[1][@type='long[]'] and parameter[2][@type='long[]']]"
		[global::Android.Runtime.Register ("sArrCompare", "([J[J)I", "")]
		public static unsafe int SArrCompare (long[] slongArrA, long[] slongArrB)
		{
			// Long-array overload with the signature ([J[J)I, where J is the JNI code for Java
			// long.
			IntPtr native_slongArrA = JNIEnv.NewArray (slongArrA);
			IntPtr native_slongArrB = JNIEnv.NewArray (slongArrB);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_slongArrA);
				__args [1] = new JniArgumentValue (native_slongArrB);
				var __rm = _members.StaticMethods.InvokeInt32Method ("sArrCompare.([J[J)I", __args);
					return __rm;
			} finally {
				if (slongArrA != null) {
					JNIEnv.CopyArray (native_slongArrA, slongArrA);
					JNIEnv.DeleteLocalRef (native_slongArrA);
				}
				if (slongArrB != null) {
					JNIEnv.CopyArray (native_slongArrB, slongArrB);
					JNIEnv.DeleteLocalRef (native_slongArrB);
				}

				global::System.GC.KeepAlive (slongArrA);
				global::System.GC.KeepAlive (slongArrB);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='sArrCompare' and count(parameter)=2 and parameter[1][@type='short[]'] and parameter[2][@type='short[]']]"
		[global::Android.Runtime.Register ("sArrCompare", "([S[S)I", "")]
		public static unsafe int SArrCompare (short[] sshortArrA, short[] sshortArrB)
		{
			// Short-array overload with the signature ([S[S)I.
			IntPtr native_sshortArrA = JNIEnv.NewArray (sshortArrA);
			IntPtr native_sshortArrB = JNIEnv.NewArray (sshortArrB);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_sshortArrA);
				__args [1] = new JniArgumentValue (native_sshortArrB);
				var __rm = _members.StaticMethods.InvokeInt32Method ("sArrCompare.([S[S)I", __args);
					return __rm;
			} finally {
				if (sshortArrA != null) {
					JNIEnv.CopyArray (native_sshortArrA, sshortArrA);
					JNIEnv.DeleteLocalRef (native_sshortArrA);
				}
				if (sshortArrB != null) {
					JNIEnv.CopyArray (native_sshortArrB, sshortArrB);
					JNIEnv.DeleteLocalRef (native_sshortArrB);
				}

				global::System.GC.KeepAlive (sshortArrA);
				global::System.GC.KeepAlive (sshortArrB);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='sCompare' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
		[global::Android.Runtime.Register ("sCompare", "(BB)I", "")]
		public static unsafe int SCompare (sbyte sbyteA, sbyte sbyteB)
		{
			// Scalar overload: the values go straight into the argument block and no Java objects
			// are created, so there is nothing to release or keep alive. It takes C# sbyte because
			// that matches Java's signed byte in the signature (BB)I.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (sbyteA);
			__args [1] = new JniArgumentValue (sbyteB);
			var __rm = _members.StaticMethods.InvokeInt32Method ("sCompare.(BB)I", __args);
				return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='sCompare' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("sCompare", "(II)I", "")]
		public static unsafe int SCompare (int sintA, int sintB)
		{
			// Int pair passed by value, with the signature (II)I.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (sintA);
			__args [1] = new JniArgumentValue (sintB);
			var __rm = _members.StaticMethods.InvokeInt32Method ("sCompare.(II)I", __args);
				return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='sCompare' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register ("sCompare", "(JJ)I", "")]
		public static unsafe int SCompare (long slongA, long slongB)
		{
			// Long pair with the signature (JJ)I; each 64-bit value fills its own argument slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (slongA);
			__args [1] = new JniArgumentValue (slongB);
			var __rm = _members.StaticMethods.InvokeInt32Method ("sCompare.(JJ)I", __args);
				return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='sCompare' and count(parameter)=2 and parameter[1][@type='short'] and parameter[2][@type='short']]"
		[global::Android.Runtime.Register ("sCompare", "(SS)I", "")]
		public static unsafe int SCompare (short sshortA, short sshortB)
		{
			// Short pair with the signature (SS)I.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (sshortA);
			__args [1] = new JniArgumentValue (sshortB);
			var __rm = _members.StaticMethods.InvokeInt32Method ("sCompare.(SS)I", __args);
				return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='uArrCompare' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("uArrCompare", "([B[B)I", "")]
		public static unsafe int UArrCompare (byte[] ubyteArrA, byte[] ubyteArrB)
		{
			// Same Java byte[] marshalling as SArrCompare(byte[], byte[]), but bound to the
			// separate uArrCompare method. The managed bytes cross with the same bits, so a
			// managed 200 is again -56 to Java, and whatever distinguishes this method from
			// sArrCompare lies in the Java code.
			IntPtr native_ubyteArrA = JNIEnv.NewArray (ubyteArrA);
			IntPtr native_ubyteArrB = JNIEnv.NewArray (ubyteArrB);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_ubyteArrA);
				__args [1] = new JniArgumentValue (native_ubyteArrB);
				var __rm = _members.StaticMethods.InvokeInt32Method ("uArrCompare.([B[B)I", __args);
					return __rm;
			} finally {
				if (ubyteArrA != null) {
					JNIEnv.CopyArray (native_ubyteArrA, ubyteArrA);
					JNIEnv.DeleteLocalRef (native_ubyteArrA);
				}
				if (ubyteArrB != null) {
					JNIEnv.CopyArray (native_ubyteArrB, ubyteArrB);
					JNIEnv.DeleteLocalRef (native_ubyteArrB);
				}

				global::System.GC.KeepAlive (ubyteArrA);
				global::System.GC.KeepAlive (ubyteArrB);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='uArrCompare' and count(parameter)=2 and parameter[1][@type='int[]'] and parameter[2][@type='int[]']]"
		[global::Android.Runtime.Register ("uArrCompare", "([I[I)I", "")]
		public static unsafe int UArrCompare (int[] uintArrA, int[] uintArrB)
		{
			// Int-array variant of uArrCompare with the signature ([I[I)I; the values cross with
			// their bits unchanged.
			IntPtr native_uintArrA = JNIEnv.NewArray (uintArrA);
			IntPtr native_uintArrB = JNIEnv.NewArray (uintArrB);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_uintArrA);
				__args [1] = new JniArgumentValue (native_uintArrB);
				var __rm = _members.StaticMethods.InvokeInt32Method ("uArrCompare.([I[I)I", __args);
					return __rm;
			} finally {
				if (uintArrA != null) {
					JNIEnv.CopyArray (native_uintArrA, uintArrA);
					JNIEnv.DeleteLocalRef (native_uintArrA);
				}
				if (uintArrB != null) {
					JNIEnv.CopyArray (native_uintArrB, uintArrB);
					JNIEnv.DeleteLocalRef (native_uintArrB);
				}

				global::System.GC.KeepAlive (uintArrA);
				global::System.GC.KeepAlive (uintArrB);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='uArrCompare' and count(parameter)=2 and parameter[1][@type='short[]'] and parameter[2][@type='short[]']]"
		[global::Android.Runtime.Register ("uArrCompare", "([S[S)I", "")]
		public static unsafe int UArrCompare (short[] ushortArrA, short[] ushortArrB)
		{
			// Short-array variant of uArrCompare with the signature ([S[S)I.
			IntPtr native_ushortArrA = JNIEnv.NewArray (ushortArrA);
			IntPtr native_ushortArrB = JNIEnv.NewArray (ushortArrB);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_ushortArrA);
				__args [1] = new JniArgumentValue (native_ushortArrB);
				var __rm = _members.StaticMethods.InvokeInt32Method ("uArrCompare.([S[S)I", __args);
					return __rm;
			} finally {
				if (ushortArrA != null) {
					JNIEnv.CopyArray (native_ushortArrA, ushortArrA);
					JNIEnv.DeleteLocalRef (native_ushortArrA);
				}
				if (ushortArrB != null) {
					JNIEnv.CopyArray (native_ushortArrB, ushortArrB);
					JNIEnv.DeleteLocalRef (native_ushortArrB);
				}

				global::System.GC.KeepAlive (ushortArrA);
				global::System.GC.KeepAlive (ushortArrB);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='uCompare' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
		[global::Android.Runtime.Register ("uCompare", "(BB)I", "")]
		public static unsafe int UCompare (sbyte ubyteA, sbyte ubyteB)
		{
			// Takes sbyte because the Java parameter is a signed byte. A caller holding a C# byte
			// such as 255 must use an unchecked cast, which yields -1 with the same bits.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (ubyteA);
			__args [1] = new JniArgumentValue (ubyteB);
			var __rm = _members.StaticMethods.InvokeInt32Method ("uCompare.(BB)I", __args);
				return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='uCompare' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("uCompare", "(II)I", "")]
		public static unsafe int UCompare (int uintA, int uintB)
		{
			// Int pair for uCompare with the signature (II)I; the ints are passed bit for bit.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (uintA);
			__args [1] = new JniArgumentValue (uintB);
			var __rm = _members.StaticMethods.InvokeInt32Method ("uCompare.(II)I", __args);
				return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/class[@name='CompareUtils']/method[@name='uCompare' and count(parameter)=2 and parameter[1][@type='short'] and parameter[2][@type='short']]"
		[global::Android.Runtime.Register ("uCompare", "(SS)I", "")]
		public static unsafe int UCompare (short ushortA, short ushortB)
		{
			// Short pair for uCompare with the signature (SS)I.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (ushortA);
			__args [1] = new JniArgumentValue (ushortB);
			var __rm = _members.StaticMethods.InvokeInt32Method ("uCompare.(SS)I", __args);
				return __rm;
		}
	}
}

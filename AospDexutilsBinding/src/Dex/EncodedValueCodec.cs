/*
 * Lets C# call seven static Java methods that read from ByteInput objects or write to ByteOutput
 * objects. Every method follows the same path. It builds a name-plus-signature key and packs its
 * arguments into a stack array, passing the stream as its JNI handle, or zero for null. It then
 * invokes the matching static method through _members and keeps the stream object alive until the
 * call returns. The read methods return the Java int or long unchanged. The write methods return
 * nothing, so their output exists only in the stream passed in. No managed state is kept between
 * calls.
 */
using System;
using Android.Runtime;
using Com.Tencent.Tinker.Android.Dex.Util;
using Java.Interop;
using Android.Runtime;

namespace Com.Tencent.Tinker.Android.Dex {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueCodec']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/EncodedValueCodec", DoNotGenerateAcw=true)]
	public sealed class EncodedValueCodec : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class object, taken from the shared member table and hiding the
		/// base-class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-class table keyed by the JNI class name. All seven static calls below look up their
		/// Java method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/EncodedValueCodec", typeof (EncodedValueCodec));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Exposes the same table to the base class so its lookups match this class.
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

		// This constructor is not intended for public use. It should only
		// be used from within an override of the [Constructor] property or
		// within XA/JLO glue code to construct a peer for JNI object references
		// which have been allocated elsewhere.
		internal EncodedValueCodec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueCodec']/method[@name='readSignedInt' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.android.dex.util.ByteInput'] and parameter[2][@type='int']]"
		[Register ("readSignedInt", "(Lcom/tencent/tinker/android/dex/util/ByteInput;I)I", "")]
		public static unsafe int ReadSignedInt (global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput? @in, int zwidth)
		{
			// The JNI signature takes a ByteInput and an int and returns an int. If the key does
			// not match the Java declaration exactly, the method lookup fails at call time rather
			// than at build time.
			const string __id = "readSignedInt.(Lcom/tencent/tinker/android/dex/util/ByteInput;I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null stream goes to Java as a zero handle, that is, Java null. A non-null
				// stream must be a Java.Lang.Object; otherwise the cast throws
				// InvalidCastException before any Java call is made.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// zwidth is passed through unchanged. No range check is done on the managed side.
				__args [1] = new JniArgumentValue (zwidth);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				// Keeps the managed stream reachable, so its Java object is not released while
				// Java is still using the handle read above.
				GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueCodec']/method[@name='readSignedLong' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.android.dex.util.ByteInput'] and parameter[2][@type='int']]"
		[Register ("readSignedLong", "(Lcom/tencent/tinker/android/dex/util/ByteInput;I)J", "")]
		public static unsafe long ReadSignedLong (global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput? @in, int zwidth)
		{
			// Same parameters as ReadSignedInt, but the J return descriptor makes the result a
			// 64-bit long.
			const string __id = "readSignedLong.(Lcom/tencent/tinker/android/dex/util/ByteInput;I)J";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				__args [1] = new JniArgumentValue (zwidth);
				// The 64-bit invoke must be used to match the J return type. Using the 32-bit one
				// would not match the signature in the key.
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
				GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueCodec']/method[@name='readUnsignedInt' and count(parameter)=3 and parameter[1][@type='com.tencent.tinker.android.dex.util.ByteInput'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("readUnsignedInt", "(Lcom/tencent/tinker/android/dex/util/ByteInput;IZ)I", "")]
		public static unsafe int ReadUnsignedInt (global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput? @in, int zwidth, bool fillOnRight)
		{
			// Adds a Z (boolean) third parameter to the readSignedInt-style signature.
			const string __id = "readUnsignedInt.(Lcom/tencent/tinker/android/dex/util/ByteInput;IZ)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				__args [1] = new JniArgumentValue (zwidth);
				// The C# bool is passed as a JNI boolean to match the Z in the signature.
				__args [2] = new JniArgumentValue (fillOnRight);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				// Keeps @in alive until the Java read has returned.
				GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueCodec']/method[@name='readUnsignedLong' and count(parameter)=3 and parameter[1][@type='com.tencent.tinker.android.dex.util.ByteInput'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("readUnsignedLong", "(Lcom/tencent/tinker/android/dex/util/ByteInput;IZ)J", "")]
		public static unsafe long ReadUnsignedLong (global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput? @in, int zwidth, bool fillOnRight)
		{
			// The 64-bit counterpart of readUnsignedInt, with the same three parameters and a J
			// return.
			const string __id = "readUnsignedLong.(Lcom/tencent/tinker/android/dex/util/ByteInput;IZ)J";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				__args [1] = new JniArgumentValue (zwidth);
				// fillOnRight is forwarded as a JNI boolean, exactly as in ReadUnsignedInt.
				__args [2] = new JniArgumentValue (fillOnRight);
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
				// Keeps @in reachable for the duration of the call.
				GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueCodec']/method[@name='writeRightZeroExtendedValue' and count(parameter)=3 and parameter[1][@type='com.tencent.tinker.android.dex.util.ByteOutput'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("writeRightZeroExtendedValue", "(Lcom/tencent/tinker/android/dex/util/ByteOutput;IJ)V", "")]
		public static unsafe void WriteRightZeroExtendedValue (global::Com.Tencent.Tinker.Android.Dex.Util.IByteOutput? @out, int type, long value)
		{
			// The V return means the call gives no result. Its only effect is what the Java method
			// writes into @out.
			const string __id = "writeRightZeroExtendedValue.(Lcom/tencent/tinker/android/dex/util/ByteOutput;IJ)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// @out follows the same rules as the input streams of the read methods: null
				// becomes a zero handle, and anything else must be a Java.Lang.Object.
				__args [0] = new JniArgumentValue ((@out == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
				// type is an int code passed through as is. value is always sent as a full 64-bit
				// long, whatever the Java side then writes.
				__args [1] = new JniArgumentValue (type);
				__args [2] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps @out alive until the Java write has completed.
				GC.KeepAlive (@out);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueCodec']/method[@name='writeSignedIntegralValue' and count(parameter)=3 and parameter[1][@type='com.tencent.tinker.android.dex.util.ByteOutput'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("writeSignedIntegralValue", "(Lcom/tencent/tinker/android/dex/util/ByteOutput;IJ)V", "")]
		public static unsafe void WriteSignedIntegralValue (global::Com.Tencent.Tinker.Android.Dex.Util.IByteOutput? @out, int type, long value)
		{
			// The same IJ-after-ByteOutput signature as writeRightZeroExtendedValue; only the
			// method name differs.
			const string __id = "writeSignedIntegralValue.(Lcom/tencent/tinker/android/dex/util/ByteOutput;IJ)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((@out == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
				__args [1] = new JniArgumentValue (type);
				// A negative long keeps its sign across JNI, since both sides use 64-bit
				// two's-complement longs.
				__args [2] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (@out);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueCodec']/method[@name='writeUnsignedIntegralValue' and count(parameter)=3 and parameter[1][@type='com.tencent.tinker.android.dex.util.ByteOutput'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("writeUnsignedIntegralValue", "(Lcom/tencent/tinker/android/dex/util/ByteOutput;IJ)V", "")]
		public static unsafe void WriteUnsignedIntegralValue (global::Com.Tencent.Tinker.Android.Dex.Util.IByteOutput? @out, int type, long value)
		{
			// The third method with this exact parameter list. Only the name in the key selects
			// which Java method runs.
			const string __id = "writeUnsignedIntegralValue.(Lcom/tencent/tinker/android/dex/util/ByteOutput;IJ)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((@out == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
				__args [1] = new JniArgumentValue (type);
				__args [2] = new JniArgumentValue (value);
				// Called through the static-method table because the Java method is static, so no
				// instance handle is passed.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps @out reachable until the invoke returns.
				GC.KeepAlive (@out);
			}
		}
	}
}

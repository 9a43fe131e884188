/*
 * Wraps a Java reader instance so that C# can pull encoded values out of it one call at a time.
 * One of four constructors creates the Java object from an EncodedValue or a ByteInput, optionally
 * with an int knownType, and attaches it to this managed peer. Every later member works on that
 * same Java instance through _members. Peek, the read methods, SkipValue and the AnnotationType
 * property each invoke a parameterless Java instance method and return its result directly, with
 * no managed caching. The private In property reads or replaces the Java field holding the input.
 * The public int constants repeat the Java class's type-code fields.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Android.Runtime;
using Com.Tencent.Tinker.Android.Dex;
using Com.Tencent.Tinker.Android.Dex.Util;
using Java.Interop;
using Android.Runtime;
using Com.Tencent.Tinker.Android.Dex;
using Com.Tencent.Tinker.Android.Dex.Util;

namespace Com.Tencent.Tinker.Android.Dex {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/EncodedValueReader", DoNotGenerateAcw=true)]
	public sealed class EncodedValueReader : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_ANNOTATION']"
		[Register ("ENCODED_ANNOTATION")]
		public const int EncodedAnnotation = (int) 29;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_ARRAY']"
		[Register ("ENCODED_ARRAY")]
		public const int EncodedArray = (int) 28;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_BOOLEAN']"
		[Register ("ENCODED_BOOLEAN")]
		public const int EncodedBoolean = (int) 31;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_BYTE']"
		[Register ("ENCODED_BYTE")]
		public const int EncodedByte = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_CHAR']"
		[Register ("ENCODED_CHAR")]
		public const int EncodedChar = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_DOUBLE']"
		[Register ("ENCODED_DOUBLE")]
		public const int EncodedDouble = (int) 17;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_ENUM']"
		[Register ("ENCODED_ENUM")]
		public const int EncodedEnum = (int) 27;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_FIELD']"
		[Register ("ENCODED_FIELD")]
		public const int EncodedField = (int) 25;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_FLOAT']"
		[Register ("ENCODED_FLOAT")]
		public const int EncodedFloat = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_INT']"
		[Register ("ENCODED_INT")]
		public const int EncodedInt = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_LONG']"
		[Register ("ENCODED_LONG")]
		public const int EncodedLong = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_METHOD']"
		[Register ("ENCODED_METHOD")]
		public const int EncodedMethod = (int) 26;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_NULL']"
		[Register ("ENCODED_NULL")]
		public const int EncodedNull = (int) 30;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_SHORT']"
		[Register ("ENCODED_SHORT")]
		public const int EncodedShort = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_STRING']"
		[Register ("ENCODED_STRING")]
		public const int EncodedString = (int) 23;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='ENCODED_TYPE']"
		[Register ("ENCODED_TYPE")]
		public const int EncodedType = (int) 24;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/field[@name='in']"
		[Register ("in")]
		private unsafe global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput? In {
			// Reads the Java field "in" on this instance. The key is the field name, a dot, and
			// its JNI type descriptor.
			get {
				const string __id = "in.Lcom/tencent/tinker/android/dex/util/ByteInput;";
				// GetObjectValue yields a local reference. GetObject takes ownership of it through
				// TransferLocalRef and wraps it as an IByteInput.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "in.Lcom/tencent/tinker/android/dex/util/ByteInput;";
				// Creates a local JNI reference to the new value so it can be stored in the Java
				// field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
					// The Java field holds its own reference once set, so the local one made above
					// is no longer needed afterward.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
					// Runs in finally, so the local reference is freed even if setting the field
					// throws.
					JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		/// <summary>
		/// Handle of the Java class object, shared with the lookups below; it hides the base-class
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-class member table keyed by the JNI class name. The constructors, the In field
		/// accessors and every instance method resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/EncodedValueReader", typeof (EncodedValueReader));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA2147:Make methods that satisfy private interfaces have the LinkDemand", Justification = "We're overriding a method, which is also a protected member.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the same table to the base class, so field and method lookups agree.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// With ThresholdType, marks this Java class and managed type as the point where the
			// base class stops its lookups.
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
		internal EncodedValueReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/constructor[@name='EncodedValueReader' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.EncodedValue']]"
		[Register (".ctor", "(Lcom/tencent/tinker/android/dex/EncodedValue;)V", "")]
		public unsafe EncodedValueReader (global::Com.Tencent.Tinker.Android.Dex.EncodedValue? @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with a zero handle, so a nonzero handle here means a Java
			// instance is already attached to this peer. Returning early stops a second Java
			// object from being created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null EncodedValue is passed as Java null. A non-null one is passed by its
				// existing handle.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// Allocates the Java object for the runtime type from GetType(), using this exact
				// JNI constructor signature. The returned local reference becomes this object's
				// handle.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/android/dex/EncodedValue;)V", GetType (), __args);
				// The handle must be set before FinishCreateInstance, which receives this and runs
				// the Java constructor on the object allocated above.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor with the same argument array used for allocation.
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/android/dex/EncodedValue;)V", this, __args);
			} finally {
				// Keeps the EncodedValue alive until the Java constructor has run.
				GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/constructor[@name='EncodedValueReader' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.android.dex.EncodedValue'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lcom/tencent/tinker/android/dex/EncodedValue;I)V", "")]
		public unsafe EncodedValueReader (global::Com.Tencent.Tinker.Android.Dex.EncodedValue? @in, int knownType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as in the other constructors: an attached Java instance is kept,
			// not replaced.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				__args [1] = new JniArgumentValue (knownType);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/android/dex/EncodedValue;I)V", GetType (), __args);
				// Takes ownership of the new local reference before the constructor body runs on
				// it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/android/dex/EncodedValue;I)V", this, __args);
			} finally {
				GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/constructor[@name='EncodedValueReader' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.util.ByteInput']]"
		[Register (".ctor", "(Lcom/tencent/tinker/android/dex/util/ByteInput;)V", "")]
		public unsafe EncodedValueReader (global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput? @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java instance already backs this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null ByteInput becomes a zero handle. A non-null one must be a
				// Java.Lang.Object, or the cast throws InvalidCastException before the Java object
				// exists.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// The signature string selects the ByteInput overload of the Java constructor. It
				// must match the string passed to FinishCreateInstance below.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/android/dex/util/ByteInput;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/android/dex/util/ByteInput;)V", this, __args);
			} finally {
				GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/constructor[@name='EncodedValueReader' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.android.dex.util.ByteInput'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lcom/tencent/tinker/android/dex/util/ByteInput;I)V", "")]
		public unsafe EncodedValueReader (global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput? @in, int knownType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard: a nonzero handle means construction has already happened.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// Passes knownType as the second JNI argument, after the stream handle.
				__args [1] = new JniArgumentValue (knownType);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/android/dex/util/ByteInput;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes construction only after SetHandle, so the Java constructor runs on
					// this peer's object.
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/android/dex/util/ByteInput;I)V", this, __args);
			} finally {
				// Keeps @in reachable until both creation steps have finished.
				GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='getAnnotationType' and count(parameter)=0]"
		public unsafe int AnnotationType {
			// The get accessor carries the registration, which binds this read-only property to
			// the Java getter.
			[Register ("getAnnotationType", "()I", "")]
			get {
				const string __id = "getAnnotationType.()I";
			
				// Calls with no Java parameters pass null as the argument pointer. The Abstract
				// invoke dispatches virtually on the Java object's class.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='peek' and count(parameter)=0]"
		[Register ("peek", "()I", "")]
		public unsafe int Peek ()
		{
			// The key combines the name with ()I: no parameters, int result.
			const string __id = "peek.()I";
			
			// Returns the Java int unchanged. Whatever the Java object does to its own state is
			// not tracked here.
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readAnnotation' and count(parameter)=0]"
		[Register ("readAnnotation", "()I", "")]
		public unsafe int ReadAnnotation ()
		{
			const string __id = "readAnnotation.()I";
			
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readAnnotationName' and count(parameter)=0]"
		[Register ("readAnnotationName", "()I", "")]
		public unsafe int ReadAnnotationName ()
		{
			const string __id = "readAnnotationName.()I";
			
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readArray' and count(parameter)=0]"
		[Register ("readArray", "()I", "")]
		public unsafe int ReadArray ()
		{
			// Returns a Java int; no managed array is built.
			const string __id = "readArray.()I";
			
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readBoolean' and count(parameter)=0]"
		[Register ("readBoolean", "()Z", "")]
		public unsafe bool ReadBoolean ()
		{
			// Z maps to C# bool, so the result needs no conversion beyond JNI's.
			const string __id = "readBoolean.()Z";
			
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readByte' and count(parameter)=0]"
		[Register ("readByte", "()B", "")]
		public unsafe sbyte ReadByte ()
		{
			// A Java byte is signed, so B maps to sbyte, with values from -128 to 127, not 0 to
			// 255.
			const string __id = "readByte.()B";
			
			var __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readChar' and count(parameter)=0]"
		[Register ("readChar", "()C", "")]
		public unsafe char ReadChar ()
		{
			// Java char and C# char are both 16-bit UTF-16 code units, so the value passes through
			// without loss.
			const string __id = "readChar.()C";
			
			var __rm = _members.InstanceMethods.InvokeAbstractCharMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readDouble' and count(parameter)=0]"
		[Register ("readDouble", "()D", "")]
		public unsafe double ReadDouble ()
		{
			// D is a 64-bit double, returned as is.
			const string __id = "readDouble.()D";
			
			var __rm = _members.InstanceMethods.InvokeAbstractDoubleMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readEnum' and count(parameter)=0]"
		[Register ("readEnum", "()I", "")]
		public unsafe int ReadEnum ()
		{
			// Returns an int rather than a managed enum value.
			const string __id = "readEnum.()I";
			
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readField' and count(parameter)=0]"
		[Register ("readField", "()I", "")]
		public unsafe int ReadField ()
		{
			// Returns an int from the Java method.
			const string __id = "readField.()I";
			
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readFloat' and count(parameter)=0]"
		[Register ("readFloat", "()F", "")]
		public unsafe float ReadFloat ()
		{
			// F is a 32-bit float, which maps to C# float (Single).
			const string __id = "readFloat.()F";
			
			var __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readInt' and count(parameter)=0]"
		[Register ("readInt", "()I", "")]
		public unsafe int ReadInt ()
		{
			const string __id = "readInt.()I";
			
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readLong' and count(parameter)=0]"
		[Register ("readLong", "()J", "")]
		public unsafe long ReadLong ()
		{
			// J is a 64-bit long and needs the Int64 invoke; a 32-bit invoke would not match the
			// signature.
			const string __id = "readLong.()J";
			
			var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readMethod' and count(parameter)=0]"
		[Register ("readMethod", "()I", "")]
		public unsafe int ReadMethod ()
		{
			// Returns the Java int unchanged.
			const string __id = "readMethod.()I";
			
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readNull' and count(parameter)=0]"
		[Register ("readNull", "()V", "")]
		public unsafe void ReadNull ()
		{
			// The V return means nothing comes back. Any effect is on the Java object's own state.
			const string __id = "readNull.()V";
			
			// A void invoke, because the signature has no return value to convert.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readShort' and count(parameter)=0]"
		[Register ("readShort", "()S", "")]
		public unsafe short ReadShort ()
		{
			// A Java short is 16-bit signed, so S maps to C# short.
			const string __id = "readShort.()S";
			
			var __rm = _members.InstanceMethods.InvokeAbstractInt16Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readString' and count(parameter)=0]"
		[Register ("readString", "()I", "")]
		public unsafe int ReadString ()
		{
			const string __id = "readString.()I";
			
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='readType' and count(parameter)=0]"
		[Register ("readType", "()I", "")]
		public unsafe int ReadType ()
		{
			const string __id = "readType.()I";
			
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.EncodedValueReader']/method[@name='skipValue' and count(parameter)=0]"
		[Register ("skipValue", "()V", "")]
		public unsafe void SkipValue ()
		{
			// Takes no arguments and returns nothing, so it can only act on the state held by the
			// Java reader.
			const string __id = "skipValue.()V";
			
			// Dispatched virtually on the Java instance, like every other instance call here.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}
	}
}

/*
 * Exposes a Java encoded value from the com/tencent/tinker/android/dex package to C#. It has one
 * byte-array field and asByteInput, byteCountInDex and compareTo, each forwarded to Java through
 * JNI by the shared static _members table. The class is sealed and its methods register no
 * handler, so Java never calls back into C# here. Every call simply forwards to the Java method
 * through virtual dispatch on the Java object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='EncodedValue']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/EncodedValue", DoNotGenerateAcw=true)]
	public sealed partial class EncodedValue : global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section.Item {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='EncodedValue']/field[@name='data']"
		[Register ("data")]
		public IList<byte> Data {
			get {
				// [B is the JNI type byte[]. TransferLocalRef gives the returned wrapper ownership
				// of the local reference from GetObjectValue.
				return JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("data.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The Java byte[] exists as a local reference only for the store, and the finally
				// deletes it even if SetValue throws; the field keeps its own reference.
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("data.[B", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the base class_ref with this type's JNI class handle from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared by all instances; the class path must match the type's Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/EncodedValue", typeof (EncodedValue));

		/// <summary>
		/// Internal, so only code in this assembly can wrap an existing Java handle as an
		/// EncodedValue.
		/// </summary>
		internal EncodedValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='EncodedValue']/constructor[@name='EncodedValue' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register (".ctor", "(I[B)V", "")]
		public unsafe EncodedValue (int off, byte[] data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object is already bound, so no second one is
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Made before the try so the finally can copy back into data and delete this handle.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (off);
				__args [1] = new JniArgumentValue (native_data);
				// Allocate the Java object, bind it to this wrapper, then run the Java constructor
				// with off and the byte[] handle, in the order of (I[B)V.
				var __r = _members.InstanceMethods.StartCreateInstance ("(I[B)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I[B)V", this, __args);
			} finally {
				// Copies any change the Java constructor made back into data, then drops the local
				// reference; a null data skips both.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='EncodedValue']/method[@name='asByteInput' and count(parameter)=0]"
		[Register ("asByteInput", "()Lcom/tencent/tinker/android/dex/util/ByteInput;", "")]
		public unsafe global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput? AsByteInput ()
		{
			const string __id = "asByteInput.()Lcom/tencent/tinker/android/dex/util/ByteInput;";
			// The result is a local reference; GetObject takes it over and returns the IByteInput
			// wrapper, or null when Java returns null.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='EncodedValue']/method[@name='byteCountInDex' and count(parameter)=0]"
		[Register ("byteCountInDex", "()I", "")]
		public override unsafe int ByteCountInDex ()
		{
			const string __id = "byteCountInDex.()I";
			// Returns the Java byteCountInDex result directly, with no arguments.
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='EncodedValue']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.EncodedValue']]"
		[Register ("compareTo", "(Lcom/tencent/tinker/android/dex/EncodedValue;)I", "")]
		public unsafe int RawCompareTo (global::Com.Tencent.Tinker.Android.Dex.EncodedValue? other)
		{
			const string __id = "compareTo.(Lcom/tencent/tinker/android/dex/EncodedValue;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null other is passed to Java as a null reference; GC.KeepAlive below keeps a
				// non-null one alive through the call.
				__args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (other);
			}
		}

		/// <summary>
		/// Any argument that is not an EncodedValue, including null, is passed on as null.
		/// </summary>
		public override int CompareTo (Java.Lang.Object? o)
		{
			return RawCompareTo (o as global::Com.Tencent.Tinker.Android.Dex.EncodedValue);
		}

	}
}

/*
 * Wraps a concrete Java reader over a byte array. Instances come from the static Iterator factory,
 * or from the runtime wrapping a Java object, because the only constructor is internal. After
 * creation, ReadByte, ReadShort, ReadInt and ReadByteArray read from the Java object, while Seek
 * and Skip move it. Each read uses the position left by the calls before it. Arrays cross into
 * Java as copies, so data reaches the caller only through the copy-back steps in the finally
 * blocks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Ziputils.Ziputil {
	[global::Android.Runtime.Register ("com/tencent/tinker/ziputils/ziputil/HeapBufferIterator", DoNotGenerateAcw=true)]
	public sealed partial class HeapBufferIterator : global::Com.Tencent.Tinker.Ziputils.Ziputil.BufferIterator {

		/// <summary>
		/// All calls below resolve their Java methods through this table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/tinker/ziputils/ziputil/HeapBufferIterator", typeof (HeapBufferIterator));

		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Internal, so outside code can't wrap arbitrary handles as this type.
		/// </summary>
		internal HeapBufferIterator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='HeapBufferIterator']/method[@name='iterator' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.nio.ByteOrder']]"
		[Register ("iterator", "([BIILjava/nio/ByteOrder;)Lcom/tencent/tinker/ziputils/ziputil/BufferIterator;", "")]
		public static unsafe global::Com.Tencent.Tinker.Ziputils.Ziputil.BufferIterator? Iterator (byte[]? buffer, int offset, int byteCount, global::Java.Nio.ByteOrder? order)
		{
			IntPtr native_buffer = JNIEnv.NewArray (buffer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_buffer);
				__args [1] = new JniArgumentValue (offset);
				__args [2] = new JniArgumentValue (byteCount);
				__args [3] = new JniArgumentValue (order == null ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("iterator.([BIILjava/nio/ByteOrder;)Lcom/tencent/tinker/ziputils/ziputil/BufferIterator;", __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns and releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.BufferIterator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies the Java array back into the managed array, so changes made in Java
				// during the call show up. It then frees the local reference. Writes to `buffer`
				// after this point are never copied to the Java array.
				if (buffer != null) {
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
				GC.KeepAlive (buffer);
				GC.KeepAlive (order);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='HeapBufferIterator']/method[@name='readByte' and count(parameter)=0]"
		[Register ("readByte", "()B", "")]
		public unsafe sbyte ReadByte ()
		{
			// Java bytes are signed, so a stored byte 0xFF comes back as -1, not 255.
			return _members.InstanceMethods.InvokeAbstractSByteMethod ("readByte.()B", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='HeapBufferIterator']/method[@name='readByteArray' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("readByteArray", "([BII)V", "")]
		public unsafe void ReadByteArray (byte[]? dst, int dstOffset, int byteCount)
		{
			IntPtr native_dst = JNIEnv.NewArray (dst);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_dst);
				__args [1] = new JniArgumentValue (dstOffset);
				__args [2] = new JniArgumentValue (byteCount);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("readByteArray.([BII)V", this, __args);
			} finally {
				// If `dst` is null there is nothing to copy back.
				if (dst != null) {
					JNIEnv.CopyArray (native_dst, dst);
					JNIEnv.DeleteLocalRef (native_dst);
				}
				GC.KeepAlive (dst);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='HeapBufferIterator']/method[@name='readInt' and count(parameter)=0]"
		[Register ("readInt", "()I", "")]
		public override unsafe int ReadInt ()
		{
			return _members.InstanceMethods.InvokeAbstractInt32Method ("readInt.()I", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='HeapBufferIterator']/method[@name='readShort' and count(parameter)=0]"
		[Register ("readShort", "()S", "")]
		public override unsafe short ReadShort ()
		{
			return _members.InstanceMethods.InvokeAbstractInt16Method ("readShort.()S", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='HeapBufferIterator']/method[@name='seek' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("seek", "(I)V", "")]
		public override unsafe void Seek (int offset)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (offset);
			// Moves the Java reader's position. Later reads start from it.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("seek.(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='HeapBufferIterator']/method[@name='skip' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("skip", "(I)V", "")]
		public override unsafe void Skip (int byteCount)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (byteCount);
			// Advances by `byteCount` from the current position, as Java handles it.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("skip.(I)V", this, __args);
		}

	}
}

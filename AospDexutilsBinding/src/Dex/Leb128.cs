/*
 * Exposes static methods of a Java class to C# through JNI; each public wrapper forwards its
 * arguments and returns the Java int result. The nine public methods feed three private helpers,
 * one per argument shape: a byte input alone, an int alone, or a byte output plus an int. Every
 * call looks up its Java method by a "name.descriptor" string against the one static peer-member
 * table, so each string must match its Register attribute exactly. No instance state is read, and
 * instances are only built by wrapping an existing Java reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex {
    [Register("com/tencent/tinker/android/dex/Leb128", DoNotGenerateAcw = true)]
    public sealed class Leb128 : Java.Lang.Object {
        /// <summary>
        /// Shared by every property and helper below; it holds the Java class lookup and the
        /// static-method invokers used for each call.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/android/dex/Leb128", typeof(Leb128));

        /// <summary>
        /// Raw JNI handle of the bound Java class, taken from the shared member table.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says how the incoming handle is owned, so the
        /// base class knows whether to take it over or leave it.
        /// </summary>
        internal Leb128(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        /// <summary>
        /// Maps a wrapper to its JNI handle and sends a null Java reference for a null argument;
        /// any non-null argument must derive from Java.Lang.Object, or the cast throws
        /// InvalidCastException.
        /// </summary>
        private static IntPtr HandleOf(IJavaObject obj) {
            return obj == null ? IntPtr.Zero : ((Java.Lang.Object)obj).Handle;
        }

        private static unsafe int ReadWith(string signature, Com.Tencent.Tinker.Android.Dex.Util.IByteInput @in) {
            try {
                // One stack slot is enough because every reader signature takes a single
                // ByteInput.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(HandleOf(@in));
                return _members.StaticMethods.InvokeInt32Method(signature, args);
            } finally {
                // Keeps @in reachable until the Java call has returned, so its handle stays valid
                // for the whole call even if the managed reference is otherwise unused.
                GC.KeepAlive(@in);
            }
        }

        /// <summary>
        /// Only a primitive int is passed here, so there is no handle to keep alive and no finally
        /// block.
        /// </summary>
        private static unsafe int SizeWith(string signature, int value) {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            return _members.StaticMethods.InvokeInt32Method(signature, args);
        }

        private static unsafe int WriteWith(string signature, Com.Tencent.Tinker.Android.Dex.Util.IByteOutput @out, int value) {
            try {
                // Slots follow the Java descriptor order: the ByteOutput handle first, then the
                // int value.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(HandleOf(@out));
                args[1] = new JniArgumentValue(value);
                return _members.StaticMethods.InvokeInt32Method(signature, args);
            } finally {
                GC.KeepAlive(@out);
            }
        }

        [Register("readSignedLeb128", "(Lcom/tencent/tinker/android/dex/util/ByteInput;)I", "")]
        public static int ReadSignedLeb128(Com.Tencent.Tinker.Android.Dex.Util.IByteInput @in) {
            // The string joins the Java method name, a dot and the JNI descriptor from Register;
            // if they differ, the lookup fails when the call is made.
            return ReadWith("readSignedLeb128.(Lcom/tencent/tinker/android/dex/util/ByteInput;)I", @in);
        }
        [Register("readUnsignedLeb128", "(Lcom/tencent/tinker/android/dex/util/ByteInput;)I", "")]
        public static int ReadUnsignedLeb128(Com.Tencent.Tinker.Android.Dex.Util.IByteInput @in) {
            return ReadWith("readUnsignedLeb128.(Lcom/tencent/tinker/android/dex/util/ByteInput;)I", @in);
        }
        [Register("readUnsignedLeb128p1", "(Lcom/tencent/tinker/android/dex/util/ByteInput;)I", "")]
        public static int ReadUnsignedLeb128p1(Com.Tencent.Tinker.Android.Dex.Util.IByteInput @in) {
            return ReadWith("readUnsignedLeb128p1.(Lcom/tencent/tinker/android/dex/util/ByteInput;)I", @in);
        }
        [Register("signedLeb128Size", "(I)I", "")]
        public static int SignedLeb128Size(int value) {
            // Takes and returns plain ints, so this call needs no object marshalling.
            return SizeWith("signedLeb128Size.(I)I", value);
        }
        [Register("unsignedLeb128Size", "(I)I", "")]
        public static int UnsignedLeb128Size(int value) {
            return SizeWith("unsignedLeb128Size.(I)I", value);
        }
        [Register("unsignedLeb128p1Size", "(I)I", "")]
        public static int UnsignedLeb128p1Size(int value) {
            return SizeWith("unsignedLeb128p1Size.(I)I", value);
        }
        [Register("writeSignedLeb128", "(Lcom/tencent/tinker/android/dex/util/ByteOutput;I)I", "")]
        public static int WriteSignedLeb128(Com.Tencent.Tinker.Android.Dex.Util.IByteOutput @out, int value) {
            // Returns the Java method's int result unchanged.
            return WriteWith("writeSignedLeb128.(Lcom/tencent/tinker/android/dex/util/ByteOutput;I)I", @out, value);
        }
        [Register("writeUnsignedLeb128", "(Lcom/tencent/tinker/android/dex/util/ByteOutput;I)I", "")]
        public static int WriteUnsignedLeb128(Com.Tencent.Tinker.Android.Dex.Util.IByteOutput @out, int value) {
            return WriteWith("writeUnsignedLeb128.(Lcom/tencent/tinker/android/dex/util/ByteOutput;I)I", @out, value);
        }
        [Register("writeUnsignedLeb128p1", "(Lcom/tencent/tinker/android/dex/util/ByteOutput;I)I", "")]
        public static int WriteUnsignedLeb128p1(Com.Tencent.Tinker.Android.Dex.Util.IByteOutput @out, int value) {
            return WriteWith("writeUnsignedLeb128p1.(Lcom/tencent/tinker/android/dex/util/ByteOutput;I)I", @out, value);
        }
    }
}

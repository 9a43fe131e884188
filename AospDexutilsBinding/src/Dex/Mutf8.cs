/*
 * Wraps static string-encoding methods of a Java class. Before each call, C# strings and arrays
 * are turned into JNI local references, and those references are released afterwards. An array
 * passed as a buffer is copied to a new Java array first, then copied back into the caller's array
 * so that writes made by Java show up in C#. Results return as a long, a string or a new byte
 * array, and each conversion takes over the returned local reference. Methods are looked up by
 * "name.descriptor" strings against a single static member table.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex {
    [Register("com/tencent/tinker/android/dex/Mutf8", DoNotGenerateAcw = true)]
    public sealed class Mutf8 : Java.Lang.Object {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/android/dex/Mutf8", typeof(Mutf8));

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

        internal Mutf8(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        [Register("countBytes", "(Ljava/lang/String;Z)J", "")]
        public static unsafe long CountBytes(string s, bool shortLength) {
            // Makes a Java string local reference; the finally deletes it whether the call returns
            // or throws.
            IntPtr nativeString = JNIEnv.NewString(s);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeString);
                args[1] = new JniArgumentValue(shortLength);
                return _members.StaticMethods.InvokeInt64Method("countBytes.(Ljava/lang/String;Z)J", args);
            } finally {
                JNIEnv.DeleteLocalRef(nativeString);
            }
        }

        [Register("decode", "(Lcom/tencent/tinker/android/dex/util/ByteInput;[C)Ljava/lang/String;", "")]
        public static unsafe string Decode(Com.Tencent.Tinker.Android.Dex.Util.IByteInput @in, char[] @out) {
            // Java works on a copy of @out, not on the managed array, so its writes reach the
            // caller only through the copy-back below.
            IntPtr nativeOut = JNIEnv.NewArray(@out);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(@in == null ? IntPtr.Zero : ((Java.Lang.Object)@in).Handle);
                args[1] = new JniArgumentValue(nativeOut);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("decode.(Lcom/tencent/tinker/android/dex/util/ByteInput;[C)Ljava/lang/String;", args);
                // TransferLocalRef lets the string conversion release the returned reference after
                // reading it.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // The copy-back and release are skipped when @out is null.
                if (@out != null) {
                    // Because this runs in finally, anything Java wrote into the buffer before
                    // throwing is still copied into @out.
                    JNIEnv.CopyArray(nativeOut, @out);
                    JNIEnv.DeleteLocalRef(nativeOut);
                }
                GC.KeepAlive(@in);
                GC.KeepAlive(@out);
            }
        }

        [Register("encode", "([BILjava/lang/String;)V", "")]
        public static unsafe void Encode(byte[] dst, int offset, string s) {
            // Java fills dst's copy starting at offset; the finally below copies it back into dst.
            IntPtr nativeDst = JNIEnv.NewArray(dst);
            IntPtr nativeString = JNIEnv.NewString(s);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeDst);
                args[1] = new JniArgumentValue(offset);
                args[2] = new JniArgumentValue(nativeString);
                _members.StaticMethods.InvokeVoidMethod("encode.([BILjava/lang/String;)V", args);
            } finally {
                if (dst != null) {
                    JNIEnv.CopyArray(nativeDst, dst);
                    JNIEnv.DeleteLocalRef(nativeDst);
                }
                // Unlike the array, the string reference is deleted without a null check.
                JNIEnv.DeleteLocalRef(nativeString);
                GC.KeepAlive(dst);
            }
        }

        [Register("encode", "(Ljava/lang/String;)[B", "")]
        public static unsafe byte[] Encode(string s) {
            IntPtr nativeString = JNIEnv.NewString(s);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeString);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("encode.(Ljava/lang/String;)[B", args);
                // Builds a new managed byte[] from the Java array and frees the returned
                // reference.
                return (byte[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            } finally {
                JNIEnv.DeleteLocalRef(nativeString);
            }
        }
    }
}

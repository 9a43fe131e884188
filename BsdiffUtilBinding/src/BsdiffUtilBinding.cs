/*
 * Exposes three Java classes from one Java package to C# as managed peers, with one bound class
 * each for diffing, patching and stream helpers. Each class keeps a static JniPeerMembers built
 * from its JNI class name. That object gives the Java class handle and invokes static Java methods
 * by a "name.descriptor" string. Every static wrapper does the same steps: turn each managed
 * argument into a JNI value, pack the values into a stack-allocated argument array, invoke, and
 * turn any Java result back into a managed value. In finally, it copies byte and string arrays
 * back into the caller's arrays, deletes the local references it made, and keeps the managed
 * arguments reachable.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Java.Interop
{
	// This class exists to register Java types in a different package than the Java callable wrappers they're shadowing
	internal class __TypeRegistrations {
		/// <summary>
		/// Hands two empty arrays to TypeManager, so this call adds no package prefixes and no
		/// converters.
		/// </summary>
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string [] {}, new System.Converter<string, Type> [] {});
		}

		/// <summary>
		/// Looks up a Java type name in the given mappings and returns the mapped managed Type.
		/// </summary>
		private static Type Lookup (string [] mappings, string javaType)
		{
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			// When no mapping matches, null is returned at once and Type.GetType is never called.
			if (t == null) {
				return null;
			}
			// Type.GetType with a plain name returns null if the type cannot be loaded, so a
			// caller can still get null after a mapping was found.
			return Type.GetType (t);
		}
	}
}

namespace Com.Tencent.Tinker.Bsdiff
{
	/// <summary>
	/// DoNotGenerateAcw tells the build not to emit a Java callable wrapper for this class, because
	/// the Java class named in the attribute already exists.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/tencent/tinker/bsdiff/BSDiff", DoNotGenerateAcw=true)]
	public class BSDiff : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the Java class, resolved through _members. It is read by
		/// ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the per-class member table to the Java.Lang.Object base, which uses it for calls
		/// made through this peer.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java class handle to the base class, paired with ThresholdType
		/// below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed type that _members was built for. This is BSDiff even when the
		/// instance is of a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists. The transfer value states whether the
		/// new peer takes over the given reference or leaves it with the caller.
		/// </summary>
		protected BSDiff (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One shared member table per class, keyed by the JNI class name. Every static and
		/// instance call in BSDiff goes through it, and it must match the Java class named in the
		/// Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/tinker/bsdiff/BSDiff", typeof (BSDiff));

		/// <summary>
		/// The base call starts with a zero handle, and the body then either keeps a handle already
		/// set or creates the Java object.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BSDiff () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the object was already bound before this body ran, so a
			// second Java object must not be created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Passing the runtime type instead of typeof(BSDiff) lets a managed subclass create an
			// instance of its own Java class.
			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle is set before FinishCreateInstance runs the Java "()V" constructor,
			// because that constructor call needs this peer to be bound already. TransferLocalRef
			// hands the local reference to the peer.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSDiff']/method[@name='bsdiff' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("bsdiff", "([BI[BI)[B", "")]
		public unsafe static byte[] Bsdiff (byte[] oldBuf, int oldsize, byte[] newBuf, int newsize)
		{
			// Each byte array is copied into a new Java array, and those local references are
			// released in finally. The size arguments are passed as given and are not checked here
			// against the array lengths.
			IntPtr native_oldBuf = JNIEnv.NewArray (oldBuf);
			IntPtr native_newBuf = JNIEnv.NewArray (newBuf);
			try {
				// The descriptor "([BI[BI)[B" means byte[], int, byte[], int, returning byte[].
				// The four slots below must follow that exact order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_oldBuf);
				__args [1] = new JniArgumentValue (oldsize);
				__args [2] = new JniArgumentValue (native_newBuf);
				__args [3] = new JniArgumentValue (newsize);
				// The method key is the Java method name, a dot, then its JNI descriptor, and it
				// must match the Register attribute above.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("bsdiff.([BI[BI)[B", __args);
				// Copies the returned Java byte[] into a new managed array. TransferLocalRef lets
				// GetArray release the local reference to the result.
				return (byte[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The Java array's contents are copied back into the caller's array, so writes
				// made on the Java side are visible in C#. This runs in finally, so it happens
				// even if the call throws.
				if (oldBuf != null) {
					JNIEnv.CopyArray (native_oldBuf, oldBuf);
					JNIEnv.DeleteLocalRef (native_oldBuf);
				}
				if (newBuf != null) {
					JNIEnv.CopyArray (native_newBuf, newBuf);
					JNIEnv.DeleteLocalRef (native_newBuf);
				}
				// Keeps the managed arrays reachable until the JNI call and the copy-back are
				// done.
				GC.KeepAlive (oldBuf);
				GC.KeepAlive (newBuf);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSDiff']/method[@name='bsdiff' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.io.File'] and parameter[3][@type='java.io.File']]"
		[global::Android.Runtime.Register ("bsdiff", "(Ljava/io/File;Ljava/io/File;Ljava/io/File;)V", "")]
		public unsafe static void Bsdiff (global::Java.IO.File oldFile, global::Java.IO.File newFile, global::Java.IO.File diffFile)
		{
			// Java File peers are passed by their existing handles, and a null argument becomes a
			// zero handle, which Java sees as null. No local references are made here, so finally
			// only keeps the arguments alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((oldFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldFile).Handle);
				__args [1] = new JniArgumentValue ((newFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newFile).Handle);
				__args [2] = new JniArgumentValue ((diffFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) diffFile).Handle);
				_members.StaticMethods.InvokeVoidMethod ("bsdiff.(Ljava/io/File;Ljava/io/File;Ljava/io/File;)V", __args);
			} finally {
				// Stops the File peers from being collected and their Java objects released while
				// the call is still running.
				GC.KeepAlive (oldFile);
				GC.KeepAlive (newFile);
				GC.KeepAlive (diffFile);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSDiff']/method[@name='bsdiff' and count(parameter)=4 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='int'] and parameter[3][@type='java.io.InputStream'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("bsdiff", "(Ljava/io/InputStream;ILjava/io/InputStream;I)[B", "")]
		public unsafe static byte[] Bsdiff (global::System.IO.Stream oldInputStream, int oldsize, global::System.IO.Stream newInputStream, int newsize)
		{
			// Each System.IO.Stream is wrapped as a Java InputStream local reference. The Java
			// side reads through that reference, so the stream's position after the call depends
			// on how much Java consumed.
			IntPtr native_oldInputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (oldInputStream);
			IntPtr native_newInputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (newInputStream);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_oldInputStream);
				__args [1] = new JniArgumentValue (oldsize);
				__args [2] = new JniArgumentValue (native_newInputStream);
				__args [3] = new JniArgumentValue (newsize);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("bsdiff.(Ljava/io/InputStream;ILjava/io/InputStream;I)[B", __args);
				return (byte[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The stream references are deleted without a null check, unlike the byte-array
				// overloads.
				JNIEnv.DeleteLocalRef (native_oldInputStream);
				JNIEnv.DeleteLocalRef (native_newInputStream);
				GC.KeepAlive (oldInputStream);
				GC.KeepAlive (newInputStream);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSDiff']/method[@name='main' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[global::Android.Runtime.Register ("main", "([Ljava/lang/String;)V", "")]
		public unsafe static void Main (string[] args)
		{
			// Converts the string array into a Java String[] local reference for the static Java
			// main method.
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod ("main.([Ljava/lang/String;)V", __args);
			} finally {
				// Copies any elements Java replaced in the array back into args, then frees the
				// local reference. All of this is skipped when args is null.
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				GC.KeepAlive (args);
			}
		}

	}

	/// <summary>
	/// Bound peer of the Java patch class, with the same peer plumbing as BSDiff. Its four int
	/// constants are compile-time copies of the Java fields of the same names, so a change on the
	/// Java side would not reach code compiled against these values.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/tencent/tinker/bsdiff/BSPatch", DoNotGenerateAcw=true)]
	public class BSPatch : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSPatch']/field[@name='RETURN_DIFF_FILE_ERR']"
		[global::Android.Runtime.Register ("RETURN_DIFF_FILE_ERR")]
		public const int ReturnDiffFileErr = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSPatch']/field[@name='RETURN_NEW_FILE_ERR']"
		[global::Android.Runtime.Register ("RETURN_NEW_FILE_ERR")]
		public const int ReturnNewFileErr = (int) 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSPatch']/field[@name='RETURN_OLD_FILE_ERR']"
		[global::Android.Runtime.Register ("RETURN_OLD_FILE_ERR")]
		public const int ReturnOldFileErr = (int) 3;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSPatch']/field[@name='RETURN_SUCCESS']"
		[global::Android.Runtime.Register ("RETURN_SUCCESS")]
		public const int ReturnSuccess = (int) 1;

		/// <summary>
		/// Java class handle for BSPatch, resolved through its own _members table.
		/// </summary>
		internal static IntPtr class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java BSPatch object, with ownership set by the transfer value.
		/// </summary>
		protected BSPatch (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Member table for BSPatch. Every PatchFast and PatchLessMemory overload invokes through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/tinker/bsdiff/BSPatch", typeof (BSPatch));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BSPatch () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// As in BSDiff, an existing handle means the Java object was already created, and this
			// body returns without creating another.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSPatch']/method[@name='patchFast' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("patchFast", "([BI[BII)[B", "")]
		public unsafe static byte[] PatchFast (byte[] oldBuf, int oldsize, byte[] diffBuf, int diffSize, int extLen)
		{
			// Both the old data and the diff bytes are copied into new Java arrays before the
			// call. oldsize, diffSize and extLen go through as plain ints, in the order the
			// descriptor "([BI[BI I)[B" lists them.
			IntPtr native_oldBuf = JNIEnv.NewArray (oldBuf);
			IntPtr native_diffBuf = JNIEnv.NewArray (diffBuf);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_oldBuf);
				__args [1] = new JniArgumentValue (oldsize);
				__args [2] = new JniArgumentValue (native_diffBuf);
				__args [3] = new JniArgumentValue (diffSize);
				__args [4] = new JniArgumentValue (extLen);
				// Returns a new managed byte array built from the Java result.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("patchFast.([BI[BII)[B", __args);
				return (byte[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Both input arrays are copied back after the call, so any change the Java side
				// makes to them is seen by the caller.
				if (oldBuf != null) {
					JNIEnv.CopyArray (native_oldBuf, oldBuf);
					JNIEnv.DeleteLocalRef (native_oldBuf);
				}
				if (diffBuf != null) {
					JNIEnv.CopyArray (native_diffBuf, diffBuf);
					JNIEnv.DeleteLocalRef (native_diffBuf);
				}
				GC.KeepAlive (oldBuf);
				GC.KeepAlive (diffBuf);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSPatch']/method[@name='patchFast' and count(parameter)=4 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.io.File'] and parameter[3][@type='java.io.File'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("patchFast", "(Ljava/io/File;Ljava/io/File;Ljava/io/File;I)I", "")]
		public unsafe static int PatchFast (global::Java.IO.File oldFile, global::Java.IO.File newFile, global::Java.IO.File diffFile, int extLen)
		{
			// All three File arguments are passed as handles or as zero for null, and the Java int
			// result is returned unchanged.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((oldFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldFile).Handle);
				__args [1] = new JniArgumentValue ((newFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newFile).Handle);
				__args [2] = new JniArgumentValue ((diffFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) diffFile).Handle);
				__args [3] = new JniArgumentValue (extLen);
				return _members.StaticMethods.InvokeInt32Method ("patchFast.(Ljava/io/File;Ljava/io/File;Ljava/io/File;I)I", __args);
			} finally {
				GC.KeepAlive (oldFile);
				GC.KeepAlive (newFile);
				GC.KeepAlive (diffFile);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSPatch']/method[@name='patchFast' and count(parameter)=4 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("patchFast", "(Ljava/io/InputStream;I[BI)[B", "")]
		public unsafe static byte[] PatchFast (global::System.IO.Stream oldInputStream, int oldsize, byte[] diffBytes, int extLen)
		{
			// This overload mixes the two kinds of conversion: the stream becomes an InputStream
			// local reference and the diff bytes become a Java array. Each kind is released
			// differently in finally.
			IntPtr native_oldInputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (oldInputStream);
			IntPtr native_diffBytes = JNIEnv.NewArray (diffBytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_oldInputStream);
				__args [1] = new JniArgumentValue (oldsize);
				__args [2] = new JniArgumentValue (native_diffBytes);
				__args [3] = new JniArgumentValue (extLen);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("patchFast.(Ljava/io/InputStream;I[BI)[B", __args);
				return (byte[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The stream reference is always deleted. The diff array is copied back and
				// deleted only when diffBytes is not null.
				JNIEnv.DeleteLocalRef (native_oldInputStream);
				if (diffBytes != null) {
					JNIEnv.CopyArray (native_diffBytes, diffBytes);
					JNIEnv.DeleteLocalRef (native_diffBytes);
				}
				GC.KeepAlive (oldInputStream);
				GC.KeepAlive (diffBytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSPatch']/method[@name='patchFast' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='java.io.InputStream']]"
		[global::Android.Runtime.Register ("patchFast", "(Ljava/io/InputStream;Ljava/io/InputStream;)[B", "")]
		public unsafe static byte[] PatchFast (global::System.IO.Stream oldInputStream, global::System.IO.Stream diffInputStream)
		{
			// Both streams are wrapped, and the Java side decides how far to read each one. No
			// sizes are passed in this overload.
			IntPtr native_oldInputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (oldInputStream);
			IntPtr native_diffInputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (diffInputStream);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_oldInputStream);
				__args [1] = new JniArgumentValue (native_diffInputStream);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("patchFast.(Ljava/io/InputStream;Ljava/io/InputStream;)[B", __args);
				return (byte[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Deletes both InputStream wrappers after the call, whether it returned or threw.
				JNIEnv.DeleteLocalRef (native_oldInputStream);
				JNIEnv.DeleteLocalRef (native_diffInputStream);
				GC.KeepAlive (oldInputStream);
				GC.KeepAlive (diffInputStream);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSPatch']/method[@name='patchFast' and count(parameter)=3 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='java.io.InputStream'] and parameter[3][@type='java.io.File']]"
		[global::Android.Runtime.Register ("patchFast", "(Ljava/io/InputStream;Ljava/io/InputStream;Ljava/io/File;)I", "")]
		public unsafe static int PatchFast (global::System.IO.Stream oldInputStream, global::System.IO.Stream diffInputStream, global::Java.IO.File newFile)
		{
			// Reads from two wrapped streams and passes the output File by handle. The result is
			// the Java int result as returned.
			IntPtr native_oldInputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (oldInputStream);
			IntPtr native_diffInputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (diffInputStream);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_oldInputStream);
				__args [1] = new JniArgumentValue (native_diffInputStream);
				__args [2] = new JniArgumentValue ((newFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newFile).Handle);
				return _members.StaticMethods.InvokeInt32Method ("patchFast.(Ljava/io/InputStream;Ljava/io/InputStream;Ljava/io/File;)I", __args);
			} finally {
				// Only the two stream references are deleted here, because the File handle belongs
				// to its peer and was not created by this call.
				JNIEnv.DeleteLocalRef (native_oldInputStream);
				JNIEnv.DeleteLocalRef (native_diffInputStream);
				GC.KeepAlive (oldInputStream);
				GC.KeepAlive (diffInputStream);
				GC.KeepAlive (newFile);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSPatch']/method[@name='patchLessMemory' and count(parameter)=6 and parameter[1][@type='java.io.RandomAccessFile'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='java.io.File'] and parameter[6][@type='int']]"
		[global::Android.Runtime.Register ("patchLessMemory", "(Ljava/io/RandomAccessFile;I[BILjava/io/File;I)I", "")]
		public unsafe static int PatchLessMemory (global::Java.IO.RandomAccessFile oldFile, int oldsize, byte[] diffBuf, int diffSize, global::Java.IO.File newFile, int extLen)
		{
			// The RandomAccessFile and the output File are passed by their peers' handles. Only
			// diffBuf is copied into a new Java array, so it is the only argument with copy-back
			// and deletion in finally.
			IntPtr native_diffBuf = JNIEnv.NewArray (diffBuf);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((oldFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldFile).Handle);
				__args [1] = new JniArgumentValue (oldsize);
				__args [2] = new JniArgumentValue (native_diffBuf);
				__args [3] = new JniArgumentValue (diffSize);
				__args [4] = new JniArgumentValue ((newFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newFile).Handle);
				__args [5] = new JniArgumentValue (extLen);
				// The six slots must follow the descriptor order: RandomAccessFile, int, byte[],
				// int, File, int.
				return _members.StaticMethods.InvokeInt32Method ("patchLessMemory.(Ljava/io/RandomAccessFile;I[BILjava/io/File;I)I", __args);
			} finally {
				// Copies diffBuf back from the Java array, then releases the array reference.
				if (diffBuf != null) {
					JNIEnv.CopyArray (native_diffBuf, diffBuf);
					JNIEnv.DeleteLocalRef (native_diffBuf);
				}
				GC.KeepAlive (oldFile);
				GC.KeepAlive (diffBuf);
				GC.KeepAlive (newFile);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSPatch']/method[@name='patchLessMemory' and count(parameter)=4 and parameter[1][@type='java.io.RandomAccessFile'] and parameter[2][@type='java.io.File'] and parameter[3][@type='java.io.File'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("patchLessMemory", "(Ljava/io/RandomAccessFile;Ljava/io/File;Ljava/io/File;I)I", "")]
		public unsafe static int PatchLessMemory (global::Java.IO.RandomAccessFile oldFile, global::Java.IO.File newFile, global::Java.IO.File diffFile, int extLen)
		{
			// Passes three object handles and extLen, with no local references to clean up. The
			// Java int result is returned as is.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((oldFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldFile).Handle);
				__args [1] = new JniArgumentValue ((newFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newFile).Handle);
				__args [2] = new JniArgumentValue ((diffFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) diffFile).Handle);
				__args [3] = new JniArgumentValue (extLen);
				return _members.StaticMethods.InvokeInt32Method ("patchLessMemory.(Ljava/io/RandomAccessFile;Ljava/io/File;Ljava/io/File;I)I", __args);
			} finally {
				GC.KeepAlive (oldFile);
				GC.KeepAlive (newFile);
				GC.KeepAlive (diffFile);
			}
		}

	}

	/// <summary>
	/// Bound peer of a Java helper class. Its BufferSize of 8192 and HeaderSize of 32 are
	/// compile-time copies of the Java fields of the same names.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/tencent/tinker/bsdiff/BSUtil", DoNotGenerateAcw=true)]
	public class BSUtil : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSUtil']/field[@name='BUFFER_SIZE']"
		[global::Android.Runtime.Register ("BUFFER_SIZE")]
		public const int BufferSize = (int) 8192;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSUtil']/field[@name='HEADER_SIZE']"
		[global::Android.Runtime.Register ("HEADER_SIZE")]
		public const int HeaderSize = (int) 32;

		/// <summary>
		/// Java class handle for BSUtil, resolved through its _members table.
		/// </summary>
		internal static IntPtr class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java BSUtil object, with ownership set by the transfer value.
		/// </summary>
		protected BSUtil (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Member table for BSUtil, used by both static helpers below.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/tinker/bsdiff/BSUtil", typeof (BSUtil));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BSUtil () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the handle is already bound, as in the other two classes.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSUtil']/method[@name='inputStreamToByte' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[global::Android.Runtime.Register ("inputStreamToByte", "(Ljava/io/InputStream;)[B", "")]
		public unsafe static byte[] InputStreamToByte (global::System.IO.Stream @in)
		{
			// Wraps the stream as a Java InputStream and returns the Java byte[] result as a new
			// managed array.
			IntPtr native__in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native__in);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("inputStreamToByte.(Ljava/io/InputStream;)[B", __args);
				return (byte[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Deletes the wrapper reference after the result has been copied out.
				JNIEnv.DeleteLocalRef (native__in);
				GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.bsdiff']/class[@name='BSUtil']/method[@name='readFromStream' and count(parameter)=4 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("readFromStream", "(Ljava/io/InputStream;[BII)Z", "")]
		public unsafe static bool ReadFromStream (global::System.IO.Stream @in, byte[] buf, int offset, int len)
		{
			// buf is copied into a new Java array before the call. The Java method writes into
			// that copy, not into the managed array.
			IntPtr native__in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);
			IntPtr native_buf = JNIEnv.NewArray (buf);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native__in);
				__args [1] = new JniArgumentValue (native_buf);
				__args [2] = new JniArgumentValue (offset);
				__args [3] = new JniArgumentValue (len);
				// The bool result is returned from inside try, but the finally block below still
				// runs before the caller gets it.
				return _members.StaticMethods.InvokeBooleanMethod ("readFromStream.(Ljava/io/InputStream;[BII)Z", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native__in);
				// This copy-back is the only path by which bytes read on the Java side reach the
				// caller's buf. For example, with a 32-byte buf, offset 0 and len 32, the whole
				// Java array is copied back into buf once the call returns.
				if (buf != null) {
					JNIEnv.CopyArray (native_buf, buf);
					JNIEnv.DeleteLocalRef (native_buf);
				}
				// Keeps the stream and buffer reachable until the copy-back has finished.
				GC.KeepAlive (@in);
				GC.KeepAlive (buf);
			}
		}

	}
}

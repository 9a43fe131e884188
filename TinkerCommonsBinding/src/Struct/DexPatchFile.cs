/*
 * Wraps a Java object reached over JNI. The two public constructors create the Java instance from
 * a java.io.File or from a .NET Stream. After that, every property and method forwards to a Java
 * getter by its JNI name and signature and converts the returned handle or primitive. All calls go
 * through the shared static _members table, which resolves the Java class and caches member
 * lookups under the id strings. A wrapper must hold a valid handle before any getter runs, because
 * each getter invokes on this. The internal (IntPtr, JniHandleOwnership) constructor wraps an
 * existing Java reference without creating a new one.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Struct {

	[global::Android.Runtime.Register ("com/tencent/tinker/commons/dexpatcher/struct/DexPatchFile", DoNotGenerateAcw=true)]
	public sealed class DexPatchFile : global::Java.Lang.Object {

		/// <summary>
		/// Exposes the raw JNI class handle held by _members to other code in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared _members makes the base Java.Lang.Object use the same class and
		/// member cache as this type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer says whether this wrapper takes
		/// over the passed reference.
		/// </summary>
		internal DexPatchFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register(".ctor", "(Ljava/io/File;)V", "")]
		public unsafe DexPatchFile (global::Java.IO.File file)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, the constructor returns here so that no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null file is passed to Java as a null reference, and the Java constructor
				// decides what happens with it.
				__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				// StartCreateInstance allocates the Java object, SetHandle takes over the returned
				// local reference, and FinishCreateInstance then runs the Java constructor on
				// this. The handle must be set before that last step, because the constructor call
				// targets this.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/File;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/File;)V", this, __args);
			} finally {
				// Keeps the managed file wrapper reachable until the JNI call ends, so its Handle
				// stays valid during construction.
				global::System.GC.KeepAlive (file);
			}
		}

		[global::Android.Runtime.Register(".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe DexPatchFile (global::System.IO.Stream @is)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Turns the .NET stream into a local JNI reference to a Java InputStream, which the
			// Java constructor receives.
			IntPtr native_is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@is);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_is);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
			} finally {
				// The local reference is released whether or not construction throws. Under JNI
				// rules, deleting it does not free the Java object if the new instance still
				// refers to it.
				JNIEnv.DeleteLocalRef (native_is);
				global::System.GC.KeepAlive (@is);
			}
		}

		/// <summary>
		/// Created once per type and keyed by the Java class name; every id string below is looked
		/// up through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/struct/DexPatchFile", typeof (DexPatchFile));

		/// <summary>
		/// Reads the static Java byte[] field on every access and wraps the returned local
		/// reference, so each get makes a new JNI call.
		/// </summary>
		public static IList<byte> Magic {
			[global::Android.Runtime.Register ("MAGIC")]
			get {
				const string __id = "MAGIC.[B";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A compile-time copy of the Java constant, so reading it makes no JNI call; compare it
		/// with the per-instance Version.
		/// </summary>
		[global::Android.Runtime.Register ("CURRENT_VERSION")]
		public const short CurrentVersion = (short) 2;

		/// <summary>
		/// Each read calls getBuffer and converts the returned handle into a managed DexDataBuffer
		/// wrapper, taking over the local reference.
		/// </summary>
		public unsafe global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer Buffer {
			[global::Android.Runtime.Register ("getBuffer", "()Lcom/tencent/tinker/android/dex/io/DexDataBuffer;", "")]
			get {
				const string __id = "getBuffer.()Lcom/tencent/tinker/android/dex/io/DexDataBuffer;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Each Patched* property below calls its Java getter anew and caches nothing, so code that
		/// reads one often should keep the value in a local.
		/// </summary>
		public unsafe int PatchedAnnotationSectionOffset {
			[global::Android.Runtime.Register ("getPatchedAnnotationSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedAnnotationSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedAnnotationSetRefListSectionOffset {
			[global::Android.Runtime.Register ("getPatchedAnnotationSetRefListSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedAnnotationSetRefListSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedAnnotationSetSectionOffset {
			[global::Android.Runtime.Register ("getPatchedAnnotationSetSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedAnnotationSetSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedAnnotationsDirectorySectionOffset {
			[global::Android.Runtime.Register ("getPatchedAnnotationsDirectorySectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedAnnotationsDirectorySectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedClassDataSectionOffset {
			[global::Android.Runtime.Register ("getPatchedClassDataSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedClassDataSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedClassDefSectionOffset {
			[global::Android.Runtime.Register ("getPatchedClassDefSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedClassDefSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedCodeSectionOffset {
			[global::Android.Runtime.Register ("getPatchedCodeSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedCodeSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedDebugInfoSectionOffset {
			[global::Android.Runtime.Register ("getPatchedDebugInfoSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedDebugInfoSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Fetched by a JNI call on every read, like the section offsets.
		/// </summary>
		public unsafe int PatchedDexSize {
			[global::Android.Runtime.Register ("getPatchedDexSize", "()I", "")]
			get {
				const string __id = "getPatchedDexSize.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedEncodedArraySectionOffset {
			[global::Android.Runtime.Register ("getPatchedEncodedArraySectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedEncodedArraySectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedFieldIdSectionOffset {
			[global::Android.Runtime.Register ("getPatchedFieldIdSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedFieldIdSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedMapListSectionOffset {
			[global::Android.Runtime.Register ("getPatchedMapListSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedMapListSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedMethodIdSectionOffset {
			[global::Android.Runtime.Register ("getPatchedMethodIdSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedMethodIdSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedProtoIdSectionOffset {
			[global::Android.Runtime.Register ("getPatchedProtoIdSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedProtoIdSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedStringDataSectionOffset {
			[global::Android.Runtime.Register ("getPatchedStringDataSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedStringDataSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedStringIdSectionOffset {
			[global::Android.Runtime.Register ("getPatchedStringIdSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedStringIdSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedTypeIdSectionOffset {
			[global::Android.Runtime.Register ("getPatchedTypeIdSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedTypeIdSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PatchedTypeListSectionOffset {
			[global::Android.Runtime.Register ("getPatchedTypeListSectionOffset", "()I", "")]
			get {
				const string __id = "getPatchedTypeListSectionOffset.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Read from this instance, unlike the constant CurrentVersion. For example, a file whose
		/// Version is 2 matches CurrentVersion.
		/// </summary>
		public unsafe short Version {
			[global::Android.Runtime.Register ("getVersion", "()S", "")]
			get {
				const string __id = "getVersion.()S";
				return _members.InstanceMethods.InvokeAbstractInt16Method (__id, this, null);
			}
		}

		/// <summary>
		/// Calls getOldDexSignature and converts the returned Java byte[] handle into a managed
		/// byte[], taking over the local reference.
		/// </summary>
		[global::Android.Runtime.Register ("getOldDexSignature", "()[B", "")]
		public unsafe byte[] GetOldDexSignature ()
		{
			const string __id = "getOldDexSignature.()[B";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}
}

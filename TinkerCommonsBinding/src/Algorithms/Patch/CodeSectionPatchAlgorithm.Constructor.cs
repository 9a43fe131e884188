/*
 * Constructs the Java CodeSectionPatchAlgorithm for a patch file, the old and patched Dex and an
 * old-to-patched index map, and binds this wrapper to it. The base call passes a zero handle, so
 * no Java object exists yet. The Java side is then built in two steps: allocation, then the
 * constructor call.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch
{
    public partial class CodeSectionPatchAlgorithm
    {
        [global::Android.Runtime.RegisterAttribute(".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
        public unsafe CodeSectionPatchAlgorithm (Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFile, Com.Tencent.Tinker.Android.Dex.Dex oldDex, Com.Tencent.Tinker.Android.Dex.Dex patchedDex, Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap oldToPatchedIndexMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java peer is already attached to this wrapper, so no
            // second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                var __a = stackalloc global::Java.Interop.JniArgumentValue [4];
                // A null argument becomes a zero handle, and the Java constructor receives it as
                // null.
                __a [0] = new global::Java.Interop.JniArgumentValue ((patchFile == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
                __a [1] = new global::Java.Interop.JniArgumentValue ((oldDex == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) oldDex).Handle);
                __a [2] = new global::Java.Interop.JniArgumentValue ((patchedDex == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) patchedDex).Handle);
                __a [3] = new global::Java.Interop.JniArgumentValue ((oldToPatchedIndexMap == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) oldToPatchedIndexMap).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", GetType (), __a);
                // TransferLocalRef hands the new object's local reference to this wrapper. This
                // must come before FinishCreateInstance, which is given this and needs its handle.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", this, __a);
            } finally {
                // Keeps the argument wrappers reachable until the JNI calls have returned, so
                // their handles stay valid while Java reads them.
                GC.KeepAlive (patchFile);
                GC.KeepAlive (oldDex);
                GC.KeepAlive (patchedDex);
                GC.KeepAlive (oldToPatchedIndexMap);
            }
        }
    }
}

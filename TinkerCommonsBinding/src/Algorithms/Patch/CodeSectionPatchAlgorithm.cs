/*
 * Managed binding for the Java CodeSectionPatchAlgorithm, a DexSectionPatchAlgorithm whose items
 * are Code objects. Each member forwards to the Java method named in its Register attribute. It
 * packs the arguments into a stack-allocated JNI array and invokes the method by name and
 * signature through virtual dispatch. It then wraps any object result and keeps the arguments
 * alive until the call returns.
 */
using System;
using Android.Runtime;
using TinkerDex = Com.Tencent.Tinker.Android.Dex;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch {
    [global::Android.Runtime.RegisterAttribute("com/tencent/tinker/commons/dexpatcher/algorithms/patch/CodeSectionPatchAlgorithm", DoNotGenerateAcw=true)]
    public partial class CodeSectionPatchAlgorithm : DexSectionPatchAlgorithm {
        /// <summary>
        /// The third attribute argument names the handler getter through which Java reaches a
        /// managed override of AdjustItem.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/Code;)Lcom/tencent/tinker/android/dex/Code;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Code_Handler")]
        protected virtual unsafe TinkerDex.Code AdjustItem (Dexpatcher.Util.AbstractIndexMap indexMap, TinkerDex.Code item)
        {
            try {
                var __a = stackalloc global::Java.Interop.JniArgumentValue [2];
                // Null arguments go across as zero handles, so Java receives null instead of the
                // call failing here.
                __a [0] = new global::Java.Interop.JniArgumentValue ((indexMap == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) indexMap).Handle);
                __a [1] = new global::Java.Interop.JniArgumentValue ((item == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/Code;)Lcom/tencent/tinker/android/dex/Code;", this, __a);
                // TransferLocalRef gives the returned local reference to the resulting wrapper, so
                // the caller does not release it separately.
                return global::Java.Lang.Object.GetObject<TinkerDex.Code> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (indexMap);
                GC.KeepAlive (item);
            }
        }

        [global::Android.Runtime.RegisterAttribute("getItemSize", "(Lcom/tencent/tinker/android/dex/Code;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_Code_Handler")]
        protected virtual unsafe int GetItemSize (TinkerDex.Code item)
        {
            try {
                var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
                __a [0] = new global::Java.Interop.JniArgumentValue ((item == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
                // Java's int result is returned as is.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getItemSize.(Lcom/tencent/tinker/android/dex/Code;)I", this, __a);
            } finally {
                GC.KeepAlive (item);
            }
        }

        /// <summary>
        /// Declared override because DexSectionPatchAlgorithm already defines GetTocSection with
        /// this signature. Its handler is still registered, so subclasses can override it.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
        protected override unsafe TinkerDex.TableOfContents.Section GetTocSection (TinkerDex.Dex dex)
        {
            try {
                var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
                __a [0] = new global::Java.Interop.JniArgumentValue ((dex == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) dex).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTocSection.(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", this, __a);
                return global::Java.Lang.Object.GetObject<TinkerDex.TableOfContents.Section> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (dex);
            }
        }

        /// <summary>
        /// Named RawNextItem because the base class's NextItem returns Java.Lang.Object. The Java
        /// method is still nextItem, and the untyped NextItem override forwards here.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/Code;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
        protected virtual unsafe TinkerDex.Code RawNextItem (TinkerDex.IO.DexDataBuffer section)
        {
            try {
                var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
                __a [0] = new global::Java.Interop.JniArgumentValue ((section == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) section).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/Code;", this, __a);
                return global::Java.Lang.Object.GetObject<TinkerDex.Code> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (section);
            }
        }

        [global::Android.Runtime.RegisterAttribute("writePatchedItem", "(Lcom/tencent/tinker/android/dex/Code;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_Code_Handler")]
        protected virtual unsafe int WritePatchedItem (TinkerDex.Code patchedItem)
        {
            try {
                var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
                __a [0] = new global::Java.Interop.JniArgumentValue ((patchedItem == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) patchedItem).Handle);
                // The int result is passed through untouched; its meaning is set by the Java
                // method.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("writePatchedItem.(Lcom/tencent/tinker/android/dex/Code;)I", this, __a);
            } finally {
                GC.KeepAlive (patchedItem);
            }
        }
    }
}

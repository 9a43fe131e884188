/*
 * Provides the entry points through which Java calls back into managed overrides of adjustItem,
 * getItemSize, getTocSection, nextItem and writePatchedItem. For each one, a getter lazily builds
 * and caches a delegate over a static n_ method. The getter names match the third argument of the
 * Register attributes on the matching members. Each n_ method turns the incoming JNI handles into
 * managed wrappers and calls the virtual member, so a subclass override runs. An object result is
 * converted back to a JNI local handle.
 */
using System;
using Android.Runtime;
using TinkerDex = Com.Tencent.Tinker.Android.Dex;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch {
    public partial class CodeSectionPatchAlgorithm {

        /// <summary>
        /// Cached delegate for adjustItem. It stays null until the handler getter is first called
        /// and is reused afterwards.
        /// </summary>
        static Delegate? cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Code_;
#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate only on the first call. The cast fixes the native signature that
        /// the wrapped n_ method presents to Java.
        /// </summary>
        static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Code_Handler ()
        {
            if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Code_ == null)
                cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Code_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Code_);
            return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Code_;
        }

        static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Code_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
        {
            // DoNotTransfer leaves ownership of these references with the caller, so the wrappers
            // do not release them. The ! only silences nullable warnings and adds no runtime
            // check.
            var __this = global::Java.Lang.Object.GetObject<CodeSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var indexMap = global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (native_indexMap, JniHandleOwnership.DoNotTransfer)!;
            var item = global::Java.Lang.Object.GetObject<TinkerDex.Code> (native_item, JniHandleOwnership.DoNotTransfer)!;
            // The returned Code goes back to Java as a new local reference, which becomes the Java
            // method's result.
            return JNIEnv.ToLocalJniHandle ( __this.AdjustItem (indexMap, item));
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for getItemSize, filled on first request.
        /// </summary>
        static Delegate? cb_getItemSize_Lcom_tencent_tinker_android_dex_Code_;
#pragma warning disable 0169
        static Delegate GetGetItemSize_Lcom_tencent_tinker_android_dex_Code_Handler ()
        {
            if (cb_getItemSize_Lcom_tencent_tinker_android_dex_Code_ == null)
                cb_getItemSize_Lcom_tencent_tinker_android_dex_Code_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetItemSize_Lcom_tencent_tinker_android_dex_Code_);
            return cb_getItemSize_Lcom_tencent_tinker_android_dex_Code_;
        }

        /// <summary>
        /// The int from GetItemSize is returned directly, since a primitive result needs no handle
        /// conversion.
        /// </summary>
        static int n_GetItemSize_Lcom_tencent_tinker_android_dex_Code_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            var __this = global::Java.Lang.Object.GetObject<CodeSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var item = global::Java.Lang.Object.GetObject<TinkerDex.Code> (native_item, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetItemSize (item);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for getTocSection, filled on first request.
        /// </summary>
        static Delegate? cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
#pragma warning disable 0169
        static Delegate GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler ()
        {
            if (cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ == null)
                cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_);
            return cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
        }

        /// <summary>
        /// Follows the adjustItem pattern: it resolves the Dex and returns the
        /// TableOfContents.Section as a local handle.
        /// </summary>
        static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dex)
        {
            var __this = global::Java.Lang.Object.GetObject<CodeSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var dex = global::Java.Lang.Object.GetObject<TinkerDex.Dex> (native_dex, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle ( __this.GetTocSection (dex));
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached under the Java name nextItem, although the managed member it reaches is
        /// RawNextItem.
        /// </summary>
        static Delegate? cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
#pragma warning disable 0169
        static Delegate GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler ()
        {
            if (cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ == null)
                cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_);
            return cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
        }

        /// <summary>
        /// Calls RawNextItem rather than the object-typed NextItem override, so the result stays a
        /// Code.
        /// </summary>
        static IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
        {
            var __this = global::Java.Lang.Object.GetObject<CodeSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var section = global::Java.Lang.Object.GetObject<TinkerDex.IO.DexDataBuffer> (native_section, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle ( __this.RawNextItem (section));
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for writePatchedItem, filled on first request.
        /// </summary>
        static Delegate? cb_writePatchedItem_Lcom_tencent_tinker_android_dex_Code_;
#pragma warning disable 0169
        static Delegate GetWritePatchedItem_Lcom_tencent_tinker_android_dex_Code_Handler ()
        {
            if (cb_writePatchedItem_Lcom_tencent_tinker_android_dex_Code_ == null)
                cb_writePatchedItem_Lcom_tencent_tinker_android_dex_Code_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WritePatchedItem_Lcom_tencent_tinker_android_dex_Code_);
            return cb_writePatchedItem_Lcom_tencent_tinker_android_dex_Code_;
        }

        /// <summary>
        /// The int from WritePatchedItem is passed back to Java unchanged.
        /// </summary>
        static int n_WritePatchedItem_Lcom_tencent_tinker_android_dex_Code_ (IntPtr jnienv, IntPtr native__this, IntPtr native_patchedItem)
        {
            var __this = global::Java.Lang.Object.GetObject<CodeSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var patchedItem = global::Java.Lang.Object.GetObject<TinkerDex.Code> (native_patchedItem, JniHandleOwnership.DoNotTransfer)!;
            return __this.WritePatchedItem (patchedItem);
        }
#pragma warning restore 0169
    }
}

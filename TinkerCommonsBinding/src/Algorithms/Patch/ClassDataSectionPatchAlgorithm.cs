/*
 * Exposes a Java dex-patching class to .NET through JNI, typed for items of class `ClassData`.
 * Each managed call puts its arguments' handles into a stack-allocated array and invokes the Java
 * method named by its JNI signature string. In the other direction, static `n_` callbacks wrap
 * Java's raw handles and dispatch to the managed virtuals, so a C# subclass can override them. The
 * constructor takes a patch file, an old dex, a patched dex and an index map. The overrides that
 * take `Java.Lang.Object` narrow their argument and forward to the `ClassData`-typed virtuals.
 */
using System;

using Android.Runtime;
using Java.Interop;
using Com.Tencent.Tinker.Android.Dex;
using Com.Tencent.Tinker.Android.Dex.IO;
using Com.Tencent.Tinker.Commons.Dexpatcher.Struct;
using Com.Tencent.Tinker.Commons.Dexpatcher.Util;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch {
    /// <summary>
    /// DoNotGenerateAcw tells the build not to emit a Java callable wrapper, because the Java class
    /// named here is bound rather than generated.
    /// </summary>
    [global::Android.Runtime.Register ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/ClassDataSectionPatchAlgorithm", DoNotGenerateAcw=true)]
    public class ClassDataSectionPatchAlgorithm : DexSectionPatchAlgorithm {

        /// <summary>
        /// Holds the resolved Java class and resolves the method IDs for the `__id` signature
        /// strings used below; every handle property and invocation in this type goes through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/ClassDataSectionPatchAlgorithm", typeof (ClassDataSectionPatchAlgorithm));

        /// <summary>
        /// Raw JNI class handle, for binding code that needs the `jclass` itself rather than an
        /// instance.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning the shared members lets the base binding code find methods on this Java class
        /// rather than on the base class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The threshold class and type let the binding runtime tell whether an instance's managed
        /// type is exactly this class or a subclass of it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Activation constructor: wraps a Java object that already exists, and `transfer` decides
        /// whether the wrapper takes over the given reference.
        /// </summary>
        protected ClassDataSectionPatchAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
        public unsafe ClassDataSectionPatchAlgorithm (DexPatchFile patchFile, global::Com.Tencent.Tinker.Android.Dex.Dex oldDex, global::Com.Tencent.Tinker.Android.Dex.Dex patchedDex, SparseIndexMap oldToPatchedIndexMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V";

            // A nonzero handle here means this instance is already bound to a Java object, so
            // creating a second one is skipped.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                var __args = stackalloc JniArgumentValue [4];
                // A null managed argument is sent to Java as a null reference (IntPtr.Zero) rather
                // than throwing on the managed side.
                __args[0] = new JniArgumentValue ((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
                __args[1] = new JniArgumentValue ((oldDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldDex).Handle);
                __args[2] = new JniArgumentValue ((patchedDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedDex).Handle);
                __args[3] = new JniArgumentValue ((oldToPatchedIndexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldToPatchedIndexMap).Handle);
                // Passing the runtime type lets a managed subclass be created as its own Java type
                // instead of as this exact class.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // The handle is bound before FinishCreateInstance, so the wrapper is already tied
                // to its Java object when construction completes; the local reference becomes
                // owned by this wrapper.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Keeps the argument wrappers reachable until the JNI call has returned; without
                // this they could be collected and their handles released while Java still uses
                // them.
                GC.KeepAlive (patchFile);
                GC.KeepAlive (oldDex);
                GC.KeepAlive (patchedDex);
                GC.KeepAlive (oldToPatchedIndexMap);
            }
        }

        [Register ("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/ClassData;)Lcom/tencent/tinker/android/dex/ClassData;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassData_Handler")]
        protected unsafe virtual ClassData AdjustItem(AbstractIndexMap indexMap, ClassData item) {
            const string __id = "adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/ClassData;)Lcom/tencent/tinker/android/dex/ClassData;";
            try {
                var __args = stackalloc JniArgumentValue [2];
            __args[0] = new JniArgumentValue ((indexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) indexMap).Handle);
            __args[1] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The wrapper takes ownership of the returned local reference; a null Java result
                // comes back as null.
                return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ClassData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            GC.KeepAlive (indexMap);
            GC.KeepAlive (item);
            }
        }

        [Register ("getItemSize", "(Lcom/tencent/tinker/android/dex/ClassData;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_ClassData_Handler")]
        protected unsafe virtual int GetItemSize(ClassData item) {
            const string __id = "getItemSize.(Lcom/tencent/tinker/android/dex/ClassData;)I";
            try {
                var __args = stackalloc JniArgumentValue [1];
            __args[0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
            } finally {
            GC.KeepAlive (item);
            }
        }

        [Register ("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
        protected unsafe override TableOfContents.Section GetTocSection(global::Com.Tencent.Tinker.Android.Dex.Dex dex) {
            const string __id = "getTocSection.(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;";
            try {
                var __args = stackalloc JniArgumentValue [1];
            __args[0] = new JniArgumentValue ((dex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dex).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            GC.KeepAlive (dex);
            }
        }

        [Register ("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/ClassData;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
        protected unsafe virtual ClassData RawNextItem(DexDataBuffer section) {
            const string __id = "nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/ClassData;";
            try {
                var __args = stackalloc JniArgumentValue [1];
            __args[0] = new JniArgumentValue ((section == null) ? IntPtr.Zero : ((global::Java.Lang.Object) section).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ClassData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            GC.KeepAlive (section);
            }
        }

        [Register ("writePatchedItem", "(Lcom/tencent/tinker/android/dex/ClassData;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_ClassData_Handler")]
        protected unsafe virtual int WritePatchedItem(ClassData patchedItem) {
            const string __id = "writePatchedItem.(Lcom/tencent/tinker/android/dex/ClassData;)I";
            try {
                var __args = stackalloc JniArgumentValue [1];
            __args[0] = new JniArgumentValue ((patchedItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedItem).Handle);
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
            } finally {
            GC.KeepAlive (patchedItem);
            }
        }

        /// <summary>
        /// Bridges the base class's untyped hook to the typed virtual; an argument that is not a
        /// `ClassData` becomes null under `as` and reaches Java as a null reference.
        /// </summary>
        protected override int WritePatchedItem(global::Java.Lang.Object p0) {
            return WritePatchedItem(p0 as ClassData);
        }

        /// <summary>
        /// Same narrowing as above: a non-`ClassData` argument reaches `GetItemSize(ClassData)` as
        /// null.
        /// </summary>
        protected override int GetItemSize(global::Java.Lang.Object p0) {
            return GetItemSize(p0 as ClassData);
        }

        /// <summary>
        /// No cast is needed here, since the `ClassData` returned by `RawNextItem` already is a
        /// `Java.Lang.Object`.
        /// </summary>
        protected override global::Java.Lang.Object NextItem(DexDataBuffer p0) {
            return RawNextItem(p0);
        }
        /// <summary>
        /// Caches the callback delegate for Java `adjustItem` so the marshaling wrapper is built
        /// once and then reused.
        /// </summary>
        static Delegate cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassData_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on `AdjustItem`; the runtime calls it when wiring Java's
        /// `adjustItem` to managed code. The first call creates and stores the delegate, and later
        /// calls return the stored one.
        /// </summary>
        static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassData_Handler ()
        {
            if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassData_ == null)
                cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassData_);
            return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassData_;
        }

        /// <summary>
        /// Entry point for Java calling `adjustItem` on an object that has a managed peer. The
        /// wrappers use DoNotTransfer because the incoming references still belong to the Java
        /// caller.
        /// </summary>
        static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ClassDataSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var indexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (native_indexMap, JniHandleOwnership.DoNotTransfer);
            var item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ClassData> (native_item, JniHandleOwnership.DoNotTransfer);
            var __ret = __this.AdjustItem (indexMap, item);
            // The managed result is handed back as a new local reference, which the Java caller
            // then owns; a null result becomes a null reference.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169
        /// <summary>
        /// Delegate cache for Java `getItemSize`, filled on first request by the handler below.
        /// </summary>
        static Delegate cb_getItemSize_Lcom_tencent_tinker_android_dex_ClassData_;
#pragma warning disable 0169
        /// <summary>
        /// Referenced by name from the Register attribute on `GetItemSize`; it builds the callback
        /// delegate on first use.
        /// </summary>
        static Delegate GetGetItemSize_Lcom_tencent_tinker_android_dex_ClassData_Handler ()
        {
            if (cb_getItemSize_Lcom_tencent_tinker_android_dex_ClassData_ == null)
                cb_getItemSize_Lcom_tencent_tinker_android_dex_ClassData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetItemSize_Lcom_tencent_tinker_android_dex_ClassData_);
            return cb_getItemSize_Lcom_tencent_tinker_android_dex_ClassData_;
        }

        /// <summary>
        /// Java-to-managed entry for `getItemSize`: it wraps `this` and the item without taking
        /// ownership and returns the int directly, with no handle conversion.
        /// </summary>
        static int n_GetItemSize_Lcom_tencent_tinker_android_dex_ClassData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ClassDataSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ClassData> (native_item, JniHandleOwnership.DoNotTransfer);
            int __ret = __this.GetItemSize (item);
            return __ret;
        }
#pragma warning restore 0169
        /// <summary>
        /// Delegate cache for Java `getTocSection`.
        /// </summary>
        static Delegate cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the Register attribute on `GetTocSection`; it creates the callback
        /// delegate once and returns it on later calls.
        /// </summary>
        static Delegate GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler ()
        {
            if (cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ == null)
                cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_);
            return cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
        }

        /// <summary>
        /// Java-to-managed entry for `getTocSection`: it dispatches to the managed override and
        /// returns the section as a fresh local reference.
        /// </summary>
        static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dex)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ClassDataSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var dex = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex> (native_dex, JniHandleOwnership.DoNotTransfer);
            var __ret = __this.GetTocSection (dex);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169
        /// <summary>
        /// Delegate cache for Java `nextItem`, filed under the `RawNextItem` handler name.
        /// </summary>
        static Delegate cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on `RawNextItem`, so Java `nextItem` is served by
        /// `RawNextItem` and by any subclass override of it.
        /// </summary>
        static Delegate GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler ()
        {
            if (cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ == null)
                cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_);
            return cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
        }

        /// <summary>
        /// Java-to-managed entry for `nextItem`: it wraps the buffer without taking ownership,
        /// reads the next item through `RawNextItem` and returns it as a local reference.
        /// </summary>
        static IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ClassDataSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var section = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer> (native_section, JniHandleOwnership.DoNotTransfer);
            var __ret = __this.RawNextItem (section);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169
        /// <summary>
        /// Delegate cache for Java `writePatchedItem`.
        /// </summary>
        static Delegate cb_writePatchedItem_Lcom_tencent_tinker_android_dex_ClassData_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the Register attribute on `WritePatchedItem`; it builds the callback
        /// delegate on first use and reuses it afterwards.
        /// </summary>
        static Delegate GetWritePatchedItem_Lcom_tencent_tinker_android_dex_ClassData_Handler ()
        {
            if (cb_writePatchedItem_Lcom_tencent_tinker_android_dex_ClassData_ == null)
                cb_writePatchedItem_Lcom_tencent_tinker_android_dex_ClassData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WritePatchedItem_Lcom_tencent_tinker_android_dex_ClassData_);
            return cb_writePatchedItem_Lcom_tencent_tinker_android_dex_ClassData_;
        }

        /// <summary>
        /// Java-to-managed entry for `writePatchedItem`: it wraps the item without taking ownership
        /// and returns the managed int result to Java unchanged.
        /// </summary>
        static int n_WritePatchedItem_Lcom_tencent_tinker_android_dex_ClassData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_patchedItem)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ClassDataSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var patchedItem = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ClassData> (native_patchedItem, JniHandleOwnership.DoNotTransfer);
            int __ret = __this.WritePatchedItem (patchedItem);
            return __ret;
        }
#pragma warning restore 0169
    }
}

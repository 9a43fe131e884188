/*
 * Exposes the Java dex-patching class for the type-list section to .NET through JNI, so managed
 * code can construct it and call or override its item hooks. Each hook pairs two pieces. One is a
 * managed virtual method that marshals its arguments as JNI handles and invokes the Java method
 * through the shared _members table. The other is a static n_ callback that Java reaches when a
 * managed subclass overrides the hook; its delegate is built lazily by the Get…Handler method
 * named in the Register attribute. Three overrides bridge the base class's Java.Lang.Object-typed
 * hooks to the TypeList-typed ones. The constructor creates the Java instance and binds it to this
 * wrapper before the Java constructor body runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch
{
    /// <summary>
    /// DoNotGenerateAcw stops the build from emitting a Java callable wrapper for this class,
    /// because the named Java class already exists.
    /// </summary>
    [Register("com/tencent/tinker/commons/dexpatcher/algorithms/patch/TypeListSectionPatchAlgorithm", DoNotGenerateAcw = true)]
    public class TypeListSectionPatchAlgorithm : DexSectionPatchAlgorithm
    {
        /// <summary>
        /// The Register attribute links the Java name and JNI signature to the handler method named
        /// in its third string, which the runtime calls to get the delegate for a managed override.
        /// </summary>
        [global::Android.Runtime.Register("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/TypeList;)Lcom/tencent/tinker/android/dex/TypeList;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_TypeList_Handler")]
        protected virtual unsafe Com.Tencent.Tinker.Android.Dex.TypeList AdjustItem(Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap indexMap, Com.Tencent.Tinker.Android.Dex.TypeList item)
        {
            // The id is "name.signature", here adjustItem taking an AbstractIndexMap and a
            // TypeList and returning a TypeList; _members uses it to look up the JNI method ID.
            const string __id = "adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/TypeList;)Lcom/tencent/tinker/android/dex/TypeList;";
            try
            {
                // The two argument slots live on the stack and must follow the Java parameter
                // order: indexMap first, then item.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null managed argument is sent as IntPtr.Zero, which Java sees as null.
                __args[0] = new JniArgumentValue((indexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object)indexMap).Handle);
                __args[1] = new JniArgumentValue((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object)item).Handle);
                // The call dispatches virtually on the Java side, so a Java subclass override of
                // adjustItem runs rather than the base body.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // TransferLocalRef hands the returned local reference to the wrapper, which then
                // owns and releases it; a null Java result comes back as null.
                return global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Android.Dex.TypeList>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // KeepAlive holds both arguments until the Java call has returned, so a collection
                // cannot release their handles while Java still reads them.
                global::System.GC.KeepAlive(indexMap);
                global::System.GC.KeepAlive(item);
            }
        }

        /// <summary>
        /// Cached delegate for the adjustItem callback; it stays null until the handler below is
        /// first asked for it, then is reused.
        /// </summary>
        static Delegate? cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_TypeList_;
#pragma warning disable 0169
        static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_TypeList_Handler()
        {
            // The delegate is built on first request only, wrapping n_AdjustItem… so it can be
            // registered as the Java native method.
            if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_TypeList_ == null)
                cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_TypeList_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_L(n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_TypeList_));
            return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_TypeList_;
        }

        /// <summary>
        /// Entry point from Java: it receives the JNI environment, the Java object and each
        /// argument as raw handles.
        /// </summary>
        static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_TypeList_(IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
        {
            // DoNotTransfer is used because these references belong to the calling Java frame; the
            // wrappers must not delete them.
            var __this = global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeListSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var indexMap = global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap>(native_indexMap, JniHandleOwnership.DoNotTransfer)!;
            var item = global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Android.Dex.TypeList>(native_item, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle gives Java a new local reference to the managed result; a null
            // result becomes IntPtr.Zero.
            var __ret = JNIEnv.ToLocalJniHandle(__this.AdjustItem(indexMap, item));
            return __ret;
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("getItemSize", "(Lcom/tencent/tinker/android/dex/TypeList;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_TypeList_Handler")]
        protected virtual unsafe int GetItemSize(Com.Tencent.Tinker.Android.Dex.TypeList item)
        {
            const string __id = "getItemSize.(Lcom/tencent/tinker/android/dex/TypeList;)I";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object)item).Handle);
                // The int comes back directly from the Java method, so there is no reference to
                // take over here.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(item);
            }
        }

        static Delegate? cb_getItemSize_Lcom_tencent_tinker_android_dex_TypeList_;
#pragma warning disable 0169
        static Delegate GetGetItemSize_Lcom_tencent_tinker_android_dex_TypeList_Handler()
        {
            if (cb_getItemSize_Lcom_tencent_tinker_android_dex_TypeList_ == null)
                cb_getItemSize_Lcom_tencent_tinker_android_dex_TypeList_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_I(n_GetItemSize_Lcom_tencent_tinker_android_dex_TypeList_));
            return cb_getItemSize_Lcom_tencent_tinker_android_dex_TypeList_;
        }

        /// <summary>
        /// Same callback pattern as for adjustItem, but the int result is returned to Java
        /// unchanged.
        /// </summary>
        static int n_GetItemSize_Lcom_tencent_tinker_android_dex_TypeList_(IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeListSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var item = global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Android.Dex.TypeList>(native_item, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetItemSize(item);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// This overrides the base class's hook; TableOfContents$Section is the Java nested class
        /// that binds to TableOfContents.Section.
        /// </summary>
        [global::Android.Runtime.Register("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
        protected override unsafe Com.Tencent.Tinker.Android.Dex.TableOfContents.Section GetTocSection(Com.Tencent.Tinker.Android.Dex.Dex dex)
        {
            const string __id = "getTocSection.(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((dex == null) ? IntPtr.Zero : ((global::Java.Lang.Object)dex).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // The returned Section wrapper takes ownership of the local reference, as in
                // AdjustItem.
                return global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Android.Dex.TableOfContents.Section>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps dex reachable until the Java call has finished with its handle.
                global::System.GC.KeepAlive(dex);
            }
        }

        static Delegate? cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
#pragma warning disable 0169
        static Delegate GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler()
        {
            if (cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ == null)
                cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_));
            return cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
        }

        static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_(IntPtr jnienv, IntPtr native__this, IntPtr native_dex)
        {
            // The callback resolves the existing wrapper for the Java object, so a managed
            // override of GetTocSection on a subclass is the one that runs.
            var __this = global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeListSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var dex = global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Android.Dex.Dex>(native_dex, JniHandleOwnership.DoNotTransfer)!;
            var __ret = JNIEnv.ToLocalJniHandle(__this.GetTocSection(dex));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Bridges the base class's untyped hook to the TypeList overload; an argument that is not
        /// a TypeList reaches that overload as null.
        /// </summary>
        protected override int WritePatchedItem(global::Java.Lang.Object p0) => this.WritePatchedItem(p0 as Com.Tencent.Tinker.Android.Dex.TypeList);

        /// <summary>
        /// Same bridge for item size; the `as` cast means a non-TypeList argument reaches the typed
        /// GetItemSize as null.
        /// </summary>
        protected override int GetItemSize(global::Java.Lang.Object p0) => this.GetItemSize(p0 as Com.Tencent.Tinker.Android.Dex.TypeList);

        /// <summary>
        /// C# cannot overload on return type alone. The Java nextItem returns a TypeList while the
        /// base hook returns Java.Lang.Object, so the typed method is named RawNextItem and this
        /// override forwards to it.
        /// </summary>
        protected override global::Java.Lang.Object NextItem(Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer p0) => RawNextItem(p0);

        /// <summary>
        /// The Java name stays nextItem even though the managed method is RawNextItem; the handler
        /// name in the attribute must match the method below.
        /// </summary>
        [global::Android.Runtime.Register("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/TypeList;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
        protected virtual unsafe Com.Tencent.Tinker.Android.Dex.TypeList RawNextItem(Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer section)
        {
            const string __id = "nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/TypeList;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((section == null) ? IntPtr.Zero : ((global::Java.Lang.Object)section).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // The TypeList read from the section buffer is wrapped with ownership of its local
                // reference.
                return global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Android.Dex.TypeList>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(section);
            }
        }

        static Delegate? cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
#pragma warning disable 0169
        static Delegate GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler()
        {
            if (cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ == null)
                cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_));
            return cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
        }

        /// <summary>
        /// When Java calls nextItem on a managed subclass, this callback dispatches to its
        /// RawNextItem override.
        /// </summary>
        static IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_section)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeListSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var section = global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer>(native_section, JniHandleOwnership.DoNotTransfer)!;
            var __ret = JNIEnv.ToLocalJniHandle(__this.RawNextItem(section));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// writePatchedItem takes the TypeList and returns an int, marshalled the same way as
        /// getItemSize.
        /// </summary>
        [global::Android.Runtime.Register("writePatchedItem", "(Lcom/tencent/tinker/android/dex/TypeList;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_TypeList_Handler")]
        protected virtual unsafe int WritePatchedItem(Com.Tencent.Tinker.Android.Dex.TypeList patchedItem)
        {
            const string __id = "writePatchedItem.(Lcom/tencent/tinker/android/dex/TypeList;)I";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((patchedItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object)patchedItem).Handle);
                // The int result is passed back to the caller as it is.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(patchedItem);
            }
        }

        static Delegate? cb_writePatchedItem_Lcom_tencent_tinker_android_dex_TypeList_;
#pragma warning disable 0169
        static Delegate GetWritePatchedItem_Lcom_tencent_tinker_android_dex_TypeList_Handler()
        {
            if (cb_writePatchedItem_Lcom_tencent_tinker_android_dex_TypeList_ == null)
                cb_writePatchedItem_Lcom_tencent_tinker_android_dex_TypeList_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_I(n_WritePatchedItem_Lcom_tencent_tinker_android_dex_TypeList_));
            return cb_writePatchedItem_Lcom_tencent_tinker_android_dex_TypeList_;
        }

        static int n_WritePatchedItem_Lcom_tencent_tinker_android_dex_TypeList_(IntPtr jnienv, IntPtr native__this, IntPtr native_patchedItem)
        {
            // Unwraps the Java object and the item without taking ownership, then calls the
            // managed override.
            var __this = global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeListSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var patchedItem = global::Java.Lang.Object.GetObject<Com.Tencent.Tinker.Android.Dex.TypeList>(native_patchedItem, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.WritePatchedItem(patchedItem);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Holds the one peer-member table for this Java class. Every __id above is resolved
        /// against it, and typeof ties it to this managed type so method lookups use this class
        /// rather than the base.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/commons/dexpatcher/algorithms/patch/TypeListSectionPatchAlgorithm", typeof(TypeListSectionPatchAlgorithm));

        /// <summary>
        /// Overriding JniPeerMembers makes base-class wrappers route calls through this class's
        /// table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// `new` hides the base class's class_ref, so code in this type gets the handle of this
        /// Java class.
        /// </summary>
        internal static new nint class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the base runtime this binding's Java class and
        /// managed type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists, taking the
        /// given handle with the stated ownership.
        /// </summary>
        protected TypeListSectionPatchAlgorithm(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The empty handler string means Java has no callback into this constructor.
        /// </summary>
        [Register(".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
        public unsafe TypeListSectionPatchAlgorithm(Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFile, Com.Tencent.Tinker.Android.Dex.Dex oldDex, Com.Tencent.Tinker.Android.Dex.Dex patchedDex, Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap oldToPatchedIndexMap) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means this wrapper is already bound to a Java object, so creating
            // one here would leave a second, unbound instance.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V";
            try
            {
                // The four handles must follow the Java constructor's parameter order: patch file,
                // old dex, patched dex, index map.
                var __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object)patchFile).Handle);
                __args[1] = new JniArgumentValue((oldDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object)oldDex).Handle);
                __args[2] = new JniArgumentValue((patchedDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object)patchedDex).Handle);
                __args[3] = new JniArgumentValue((oldToPatchedIndexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object)oldToPatchedIndexMap).Handle);
                // GetType() instead of typeof means a managed subclass gets an instance of its own
                // Java class, so Java calls to overridden hooks reach the subclass.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                // The handle is set before FinishCreateInstance runs the Java constructor. If that
                // constructor calls an overridden hook, the n_ callback can then find this
                // wrapper.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // All four arguments stay reachable until the Java constructor has returned.
                global::System.GC.KeepAlive(patchFile);
                global::System.GC.KeepAlive(oldDex);
                global::System.GC.KeepAlive(patchedDex);
                global::System.GC.KeepAlive(oldToPatchedIndexMap);
            }
        }

    }
}

/*
 * Makes a Java dex section-patch class usable from C# by calling it over JNI, and lets Java call
 * back into C# code. The public constructor creates the Java object, and each typed virtual method
 * (AdjustItem, GetItemSize, GetTocSection, RawNextItem, WritePatchedItem) places its arguments in
 * JniArgumentValue slots and calls the Java method by name and JNI signature through the shared
 * _members table. In the other direction, each static n_* method wraps the raw handles Java passes
 * in, calls the matching virtual on the wrapper, and converts the result back into a handle for
 * Java. A Get…Handler method builds the delegate for each n_* method once and caches it in a
 * static field. The three overrides that take or return Java.Lang.Object connect the base class's
 * untyped item methods to the AnnotationSetRefList methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch
{
    /// <summary>
    /// Register ties this managed type to the Java class path given here. DoNotGenerateAcw = true
    /// means no Java wrapper class is emitted for it, because the named Java class is the Java
    /// side.
    /// </summary>
    [global::Android.Runtime.Register("com/tencent/tinker/commons/dexpatcher/algorithms/patch/AnnotationSetRefListSectionPatchAlgorithm", DoNotGenerateAcw = true)]
    public class AnnotationSetRefListSectionPatchAlgorithm : Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm
    {
        /// <summary>
        /// The JNI class handle for this Java class, read from _members. The `new` modifier hides
        /// the base class's class_ref, so code written against this type resolves this class rather
        /// than its parent.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Base-class helpers read this property to look up methods, so returning this class's own
        /// table makes their lookups use this Java class and its signatures.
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
        /// Returns the same JNI class handle as class_ref. Together with ThresholdType below, it
        /// marks where this binding sits in the Java class hierarchy.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// The managed type recorded in _members, which is this binding type, paired with the Java
        /// class that ThresholdClass returns.
        /// </summary>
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
        /// Used when the runtime wraps a Java object that already exists. transfer decides whether
        /// this wrapper takes over javaReference, and no new Java object is constructed.
        /// </summary>
        protected AnnotationSetRefListSectionPatchAlgorithm(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java instance with the four-argument Java constructor. The attribute's
        /// signature has to match that constructor exactly, because the same string is used to find
        /// it.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
        public unsafe AnnotationSetRefListSectionPatchAlgorithm(global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFile, global::Com.Tencent.Tinker.Android.Dex.Dex oldDex, global::Com.Tencent.Tinker.Android.Dex.Dex patchedDex, global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap oldToPatchedIndexMap)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle can already be set when the Java side created this object and is activating
            // its managed peer. In that case the Java object exists, and building it again would
            // create a second, unrelated instance.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // One stack slot per Java constructor parameter, in signature order: patch file,
                // old dex, patched dex and then the index map. A null argument is passed as
                // IntPtr.Zero, which Java receives as null.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[4];
                __args[0] = new global::Java.Interop.JniArgumentValue((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object)patchFile).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue((oldDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object)oldDex).Handle);
                __args[2] = new global::Java.Interop.JniArgumentValue((patchedDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object)patchedDex).Handle);
                __args[3] = new global::Java.Interop.JniArgumentValue((oldToPatchedIndexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object)oldToPatchedIndexMap).Handle);
                // GetType() is passed instead of this exact type so that a C# subclass gets an
                // instance of its own Java peer class. The call returns a local reference to the
                // new object.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", GetType(), __args);
                // The handle is bound to this wrapper before FinishCreateInstance runs.
                // TransferLocalRef makes the wrapper take over the local reference, so it is not
                // leaked or released twice.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object that is already bound. If that
                // constructor calls an overridden method, the call reaches this C# object because
                // its handle is now set.
                _members.InstanceMethods.FinishCreateInstance("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", this, __args);
            }
            finally
            {
                // Keeps each C# argument reachable until the JNI calls return. Without this, a
                // finalizer could release a handle that Java is still reading.
                global::System.GC.KeepAlive(patchFile);
                global::System.GC.KeepAlive(oldDex);
                global::System.GC.KeepAlive(patchedDex);
                global::System.GC.KeepAlive(oldToPatchedIndexMap);
            }
        }
        /// <summary>
        /// Cached callback delegate for Java's adjustItem. It stays null until the runtime first
        /// asks for it through the handler below.
        /// </summary>
        static Delegate? cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on AdjustItem names this method, so the runtime calls it when
        /// binding Java's adjustItem to a C# override. The cast picks a delegate type whose shape
        /// (env, this, two references, returning a reference) matches n_AdjustItem. CreateDelegate
        /// wraps the method so it can be called from native code.
        /// </summary>
        static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_Handler()
        {
            if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_ == null)
                cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_);
            return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_;
        }

        /// <summary>
        /// Entry point when Java calls adjustItem. The handles belong to Java for the length of the
        /// call, so they are wrapped with DoNotTransfer. The virtual call reaches any C# override,
        /// and the result goes back to Java as a new local reference.
        /// </summary>
        static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_(IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSetRefListSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var indexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap>(native_indexMap, JniHandleOwnership.DoNotTransfer)!;
            var item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList>(native_item, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList __ret = __this.AdjustItem(indexMap, item);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java's adjustItem with the index map and an item, and returns the item Java gives
        /// back.
        /// </summary>
        [global::Android.Runtime.Register("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/AnnotationSetRefList;)Lcom/tencent/tinker/android/dex/AnnotationSetRefList;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_Handler")]
        protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList AdjustItem(global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap indexMap, global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList item)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue((indexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object)indexMap).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object)item).Handle);
                // The method is looked up by "name.signature" and called virtually, so Java picks
                // the most-derived implementation of adjustItem for this object.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/AnnotationSetRefList;)Lcom/tencent/tinker/android/dex/AnnotationSetRefList;", this, __args);
                // TransferLocalRef makes the returned wrapper own the local reference Java handed
                // back, so that reference is released through the wrapper.
                return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                global::System.GC.KeepAlive(indexMap);
                global::System.GC.KeepAlive(item);
            }
        }

        /// <summary>
        /// Cached delegate for the getItemSize callback. It is built on first request, in the same
        /// way as the adjustItem delegate.
        /// </summary>
        static Delegate? cb_getItemSize_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_;
#pragma warning disable 0169
        static Delegate GetGetItemSize_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_Handler()
        {
            if (cb_getItemSize_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_ == null)
                cb_getItemSize_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_GetItemSize_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_);
            return cb_getItemSize_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_;
        }

        /// <summary>
        /// Called by Java for getItemSize. It wraps the item without taking ownership and returns
        /// the int from the C# virtual unchanged, since a primitive needs no handle conversion.
        /// </summary>
        static int n_GetItemSize_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_(IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSetRefListSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList>(native_item, JniHandleOwnership.DoNotTransfer)!;
            int __ret = __this.GetItemSize(item);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java's getItemSize on one item and returns its int. A null item is passed to Java
        /// as null.
        /// </summary>
        [global::Android.Runtime.Register("getItemSize", "(Lcom/tencent/tinker/android/dex/AnnotationSetRefList;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_Handler")]
        protected virtual unsafe int GetItemSize(global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList item)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object)item).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("getItemSize.(Lcom/tencent/tinker/android/dex/AnnotationSetRefList;)I", this, __args);
                return __rm;
            }
            finally
            {
                global::System.GC.KeepAlive(item);
            }
        }

        /// <summary>
        /// Cached delegate for the getTocSection callback.
        /// </summary>
        static Delegate? cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
#pragma warning disable 0169
        static Delegate GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler()
        {
            if (cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ == null)
                cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_);
            return cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
        }

        /// <summary>
        /// Called by Java for getTocSection. It returns the Section from the C# method to Java as a
        /// local reference.
        /// </summary>
        static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_(IntPtr jnienv, IntPtr native__this, IntPtr native_dex)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSetRefListSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var dex = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex>(native_dex, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section __ret = __this.GetTocSection(dex);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Overrides the base declaration and asks Java which table-of-contents section of the
        /// given dex this algorithm works on.
        /// </summary>
        [global::Android.Runtime.Register("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
        protected override unsafe global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section GetTocSection(global::Com.Tencent.Tinker.Android.Dex.Dex dex)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((dex == null) ? IntPtr.Zero : ((global::Java.Lang.Object)dex).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getTocSection.(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", this, __args);
                // The Section wrapper takes over the returned local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                global::System.GC.KeepAlive(dex);
            }
        }

        /// <summary>
        /// Cached delegate for the callback that Java's nextItem uses.
        /// </summary>
        static Delegate? cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
#pragma warning disable 0169
        static Delegate GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler()
        {
            if (cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ == null)
                cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_);
            return cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
        }

        /// <summary>
        /// Called by Java for nextItem. It passes the DexDataBuffer wrapper to RawNextItem and
        /// returns the item it reads as a local reference.
        /// </summary>
        static IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_section)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSetRefListSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var section = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer>(native_section, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList __ret = __this.RawNextItem(section);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Java's nextItem is bound here under the C# name RawNextItem, with its typed
        /// AnnotationSetRefList result. The base class's NextItem, which returns Java.Lang.Object,
        /// forwards to it.
        /// </summary>
        [global::Android.Runtime.Register("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/AnnotationSetRefList;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
        protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList RawNextItem(global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer section)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((section == null) ? IntPtr.Zero : ((global::Java.Lang.Object)section).Handle);
                // Calls Java's nextItem with the buffer and returns the AnnotationSetRefList that
                // Java reads from it.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/AnnotationSetRefList;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                global::System.GC.KeepAlive(section);
            }
        }
        /// <summary>
        /// Connects the base class's untyped item to the typed overload. `as` gives null for any
        /// object that is not an AnnotationSetRefList, so such an item reaches Java as a null
        /// argument rather than raising an exception here.
        /// </summary>
        protected override int WritePatchedItem(global::Java.Lang.Object p0) {
            return WritePatchedItem (p0 as global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList);
        }

        /// <summary>
        /// Same narrowing as WritePatchedItem. An item of another type becomes null, and Java's
        /// getItemSize receives null.
        /// </summary>
        protected override int GetItemSize(global::Java.Lang.Object p0) {
            return GetItemSize (p0 as global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList);
        }

        /// <summary>
        /// Returns the typed result of RawNextItem through the base class's Object-typed NextItem.
        /// </summary>
        protected override global::Java.Lang.Object NextItem(global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer p0) {
            return RawNextItem (p0);
        }

        /// <summary>
        /// Cached delegate for the writePatchedItem callback.
        /// </summary>
        static Delegate? cb_writePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_;
#pragma warning disable 0169
        static Delegate GetWritePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_Handler()
        {
            if (cb_writePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_ == null)
                cb_writePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_WritePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_);
            return cb_writePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_;
        }

        /// <summary>
        /// Called by Java for writePatchedItem. It wraps the item with DoNotTransfer and returns
        /// the int result directly.
        /// </summary>
        static int n_WritePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_(IntPtr jnienv, IntPtr native__this, IntPtr native_patchedItem)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSetRefListSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var patchedItem = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList>(native_patchedItem, JniHandleOwnership.DoNotTransfer)!;
            int __ret = __this.WritePatchedItem(patchedItem);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java's writePatchedItem with one patched item and returns the int Java produces.
        /// </summary>
        [global::Android.Runtime.Register("writePatchedItem", "(Lcom/tencent/tinker/android/dex/AnnotationSetRefList;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_Handler")]
        protected virtual unsafe int WritePatchedItem(global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList patchedItem)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((patchedItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object)patchedItem).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("writePatchedItem.(Lcom/tencent/tinker/android/dex/AnnotationSetRefList;)I", this, __args);
                return __rm;
            }
            finally
            {
                global::System.GC.KeepAlive(patchedItem);
            }
        }

        /// <summary>
        /// A static readonly table for this Java class and managed type. It is built when the type
        /// is initialized, before any constructor or method runs, and every JNI lookup in this
        /// class goes through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/commons/dexpatcher/algorithms/patch/AnnotationSetRefListSectionPatchAlgorithm", typeof(AnnotationSetRefListSectionPatchAlgorithm));
    }
}

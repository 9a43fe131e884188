/*
 * Exposes a Java class-definition patching algorithm to managed code as a subclass of
 * DexSectionPatchAlgorithm, forwarding each operation across JNI. Managed calls to AdjustItem,
 * GetItemSize, GetTocSection, RawNextItem and WritePatchedItem pack their arguments into JNI
 * argument values. They then invoke the Java method with the matching signature string through the
 * shared _members table. Calls from Java in the other direction reach the static n_ handlers,
 * whose delegates are built on demand by the Get...Handler methods named in each Register
 * attribute; the handlers rewrap the raw handles and call the virtual managed method. The
 * constructor must create the Java peer first, since every forwarded call is made on this
 * wrapper's handle.
 */
using System;
 using Android.Runtime;
 using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ClassDefSectionPatchAlgorithm']"
    [global::Android.Runtime.Register("com/tencent/tinker/commons/dexpatcher/algorithms/patch/ClassDefSectionPatchAlgorithm", DoNotGenerateAcw = true)]
    public class ClassDefSectionPatchAlgorithm : global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm
    {
        /// <summary>
        /// Binds the Java class name to this managed type; every method lookup, instance creation
        /// and class handle in this class goes through this single static table.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/commons/dexpatcher/algorithms/patch/ClassDefSectionPatchAlgorithm", typeof(ClassDefSectionPatchAlgorithm));

        /// <summary>
        /// The `as` cast yields null for any object that is not a ClassDef, and the typed overload
        /// then passes IntPtr.Zero to Java for it, so Java receives a null item rather than an
        /// InvalidCastException being thrown here.
        /// </summary>
        protected override unsafe int WritePatchedItem(global::Java.Lang.Object p0)
        {
            return WritePatchedItem(p0 as global::Com.Tencent.Tinker.Android.Dex.ClassDef);
        }

        /// <summary>
        /// Narrows to ClassDef the same way as WritePatchedItem, so a non-ClassDef argument reaches
        /// Java as null.
        /// </summary>
        protected override unsafe int GetItemSize(global::Java.Lang.Object p0)
        {
            return GetItemSize(p0 as global::Com.Tencent.Tinker.Android.Dex.ClassDef);
        }

        /// <summary>
        /// The Java method is named nextItem, but its ClassDef-returning binding is exposed as
        /// RawNextItem; this base-typed override just forwards to it, so a managed override of
        /// RawNextItem also changes what NextItem returns.
        /// </summary>
        protected override unsafe global::Java.Lang.Object NextItem(global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer p0)
        {
            return RawNextItem(p0);
        }

        /// <summary>
        /// Hides the base class's class_ref so that code in this assembly that asks this type for
        /// its JNI class gets the Java class of ClassDefSectionPatchAlgorithm rather than that of
        /// its parent.
        /// </summary>
        internal new static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the static member table so that base-class helpers resolve methods against this
        /// Java class instead of the parent's.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Supplies the JNI class handle that the binding runtime compares against when deciding
        /// how to dispatch calls for instances of this type and its subclasses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Pairs with ThresholdClass by giving the managed type that corresponds to that Java
        /// class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an already existing Java object; transfer states whether this wrapper takes over
        /// the given reference or leaves it with the caller.
        /// </summary>
        protected ClassDefSectionPatchAlgorithm(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ClassDefSectionPatchAlgorithm']/constructor[@name='ClassDefSectionPatchAlgorithm' and count(parameter)=4 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.struct.DexPatchFile'] and parameter[2][@type='com.tencent.tinker.android.dex.Dex'] and parameter[3][@type='com.tencent.tinker.android.dex.Dex'] and parameter[4][@type='com.tencent.tinker.commons.dexpatcher.util.SparseIndexMap']]"
        [global::Android.Runtime.Register(".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
        public unsafe ClassDefSectionPatchAlgorithm(global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFile, global::Com.Tencent.Tinker.Android.Dex.Dex oldDex, global::Com.Tencent.Tinker.Android.Dex.Dex patchedDex, global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap oldToPatchedIndexMap) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A peer handle may already be set by the time the body runs; returning here keeps a
            // second Java object from being created for the same wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try
            {

                const string __id = "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V";
                // The four argument slots live on the stack only for the length of the JNI call,
                // in the same order as the constructor signature in __id.
                JniArgumentValue* __a = stackalloc JniArgumentValue[4];
                __a[0] = new JniArgumentValue((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object)patchFile).Handle);
                __a[1] = new JniArgumentValue((oldDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object)oldDex).Handle);
                __a[2] = new JniArgumentValue((patchedDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object)patchedDex).Handle);
                __a[3] = new JniArgumentValue((oldToPatchedIndexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object)oldToPatchedIndexMap).Handle);
                // Passing the runtime type rather than this class lets a managed subclass get a
                // Java peer of its own registered type instead of a plain
                // ClassDefSectionPatchAlgorithm.
                JniObjectReference __o = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __a);
                // The handle must be attached before FinishCreateInstance runs, so that any Java
                // callback made during construction can find this managed object; TransferLocalRef
                // gives the wrapper ownership of the new reference.
                SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object allocated by StartCreateInstance, using
                // the same four arguments.
                _members.InstanceMethods.FinishCreateInstance(__id, this, __a);
            }
            finally
            {
            // Keeps each managed argument wrapper reachable until the JNI call has returned, so
            // that its Java reference cannot be released while Java is still reading it.
            GC.KeepAlive(patchFile);
            GC.KeepAlive(oldDex);
            GC.KeepAlive(patchedDex);
            GC.KeepAlive(oldToPatchedIndexMap);
            }
        }

        /// <summary>
        /// Caches the delegate for the adjustItem callback; it stays null until Java first asks for
        /// it through the handler getter below.
        /// </summary>
        static Delegate? cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassDef_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on AdjustItem, so the runtime calls this when it binds
        /// the Java adjustItem method to managed code; the delegate is built on the first call and
        /// reused after that.
        /// </summary>
        static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassDef_Handler()
        {
            if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassDef_ == null)
                cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassDef_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassDef_);
            return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassDef_;
        }

        /// <summary>
        /// Entry point for Java calls to adjustItem on an object that has a managed peer; it
        /// converts the three raw handles into managed objects and dispatches to the virtual
        /// AdjustItem.
        /// </summary>
        static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassDef_(IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
        {
            // DoNotTransfer leaves ownership of the caller's references with Java, so the wrappers
            // made here release nothing the JNI caller still owns.
            var __this = global::Java.Lang.Object.GetObject<ClassDefSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var indexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap>(native_indexMap, JniHandleOwnership.DoNotTransfer)!;
            var item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ClassDef>(native_item, JniHandleOwnership.DoNotTransfer)!;
            // The managed result is turned into a local JNI reference, which is what a native
            // method must hand back to its Java caller.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.AdjustItem(indexMap, item));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ClassDefSectionPatchAlgorithm']/method[@name='adjustItem' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.util.AbstractIndexMap'] and parameter[2][@type='com.tencent.tinker.android.dex.ClassDef']]"
        [global::Android.Runtime.Register("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/ClassDef;)Lcom/tencent/tinker/android/dex/ClassDef;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ClassDef_Handler")]
        protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.ClassDef? AdjustItem(global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap? indexMap, global::Com.Tencent.Tinker.Android.Dex.ClassDef? item)
        {
            // AdjustItem is virtual and not an override; it calls the Java adjustItem method,
            // passing the index map and item, and wraps the ClassDef that Java returns.
            try
            {

              const string __id = "adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/ClassDef;)Lcom/tencent/tinker/android/dex/ClassDef;";
              // Null arguments become IntPtr.Zero, so Java receives null rather than this method
              // throwing.
              JniArgumentValue* __a = stackalloc JniArgumentValue[2];
              __a[0] = new JniArgumentValue((indexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object)indexMap).Handle);
              __a[1] = new JniArgumentValue((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object)item).Handle);
              // Virtual dispatch means that when the Java object is a subclass peer, Java's own
              // override of adjustItem runs.
              var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __a);
              // TransferLocalRef hands the returned local reference to the wrapper, which then
              // owns it; no separate cleanup of __rm is needed.
              return (global::Com.Tencent.Tinker.Android.Dex.ClassDef?)global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ClassDef>(__rm.Handle, JniHandleOwnership.TransferLocalRef);

            }
            finally
            {
            // Keeps both argument wrappers alive until the JNI call has completed.
            GC.KeepAlive(indexMap);
            GC.KeepAlive(item);
            }
        }

        /// <summary>
        /// Caches the delegate for the getItemSize callback once the runtime first asks for it.
        /// </summary>
        static Delegate? cb_getItemSize_Lcom_tencent_tinker_android_dex_ClassDef_;
#pragma warning disable 0169
        static Delegate GetGetItemSize_Lcom_tencent_tinker_android_dex_ClassDef_Handler()
        {
            if (cb_getItemSize_Lcom_tencent_tinker_android_dex_ClassDef_ == null)
                cb_getItemSize_Lcom_tencent_tinker_android_dex_ClassDef_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_GetItemSize_Lcom_tencent_tinker_android_dex_ClassDef_);
            return cb_getItemSize_Lcom_tencent_tinker_android_dex_ClassDef_;
        }

        /// <summary>
        /// Java-side getItemSize calls on a managed peer arrive here and are answered by the
        /// virtual GetItemSize, so a managed override decides the size Java sees.
        /// </summary>
        static int n_GetItemSize_Lcom_tencent_tinker_android_dex_ClassDef_(IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            var __this = global::Java.Lang.Object.GetObject<ClassDefSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ClassDef>(native_item, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetItemSize(item);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ClassDefSectionPatchAlgorithm']/method[@name='getItemSize' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.ClassDef']]"
        [global::Android.Runtime.Register("getItemSize", "(Lcom/tencent/tinker/android/dex/ClassDef;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_ClassDef_Handler")]
        protected virtual unsafe int GetItemSize(global::Com.Tencent.Tinker.Android.Dex.ClassDef? item)
        {
            // Asks Java for the size of item; an int result needs no wrapping, so the value is
            // returned as it comes back.
            try
            {

                const string __id = "getItemSize.(Lcom/tencent/tinker/android/dex/ClassDef;)I";
                JniArgumentValue* __a = stackalloc JniArgumentValue[1];
                __a[0] = new JniArgumentValue((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object)item).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __a);
                return __rm;

            }
            finally
            {
            GC.KeepAlive(item);
            }
        }

        /// <summary>
        /// Caches the delegate for the getTocSection callback.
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
        /// Routes a Java getTocSection call to the managed GetTocSection, so an override in a
        /// managed subclass chooses which table-of-contents section of dex is patched.
        /// </summary>
        static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_(IntPtr jnienv, IntPtr native__this, IntPtr native_dex)
        {
            var __this = global::Java.Lang.Object.GetObject<ClassDefSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var dex = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex>(native_dex, JniHandleOwnership.DoNotTransfer)!;
            // Converts the returned Section into a local reference for the Java caller.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.GetTocSection(dex));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ClassDefSectionPatchAlgorithm']/method[@name='getTocSection' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.Dex']]"
        [global::Android.Runtime.Register("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
        protected override unsafe global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section? GetTocSection(global::Com.Tencent.Tinker.Android.Dex.Dex? dex)
        {
            // Overrides the base method and calls the Java getTocSection for dex; the return type
            // TableOfContents$Section in __id is the JNI spelling of the nested Section class.
            try
            {

                const string __id = "getTocSection.(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;";
                JniArgumentValue* __a = stackalloc JniArgumentValue[1];
                __a[0] = new JniArgumentValue((dex == null) ? IntPtr.Zero : ((global::Java.Lang.Object)dex).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __a);
                // The returned local reference is owned by the new Section wrapper from here on.
                return (global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section?)global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section>(__rm.Handle, JniHandleOwnership.TransferLocalRef);

            }
            finally
            {
            GC.KeepAlive(dex);
            }
        }

        /// <summary>
        /// Holds the callback delegate for Java's nextItem, which is bound here under the managed
        /// name RawNextItem.
        /// </summary>
        static Delegate? cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
#pragma warning disable 0169
        /// <summary>
        /// The connector name refers to RawNextItem while the Java method stays nextItem; the
        /// runtime matches the two through the Register attribute, not through the C# name.
        /// </summary>
        static Delegate GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler()
        {
            if (cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ == null)
                cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_);
            return cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
        }

        /// <summary>
        /// Reads the next item for Java by calling the managed RawNextItem on the given buffer.
        /// </summary>
        static IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_section)
        {
            var __this = global::Java.Lang.Object.GetObject<ClassDefSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var section = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer>(native_section, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.RawNextItem(section));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ClassDefSectionPatchAlgorithm']/method[@name='nextItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.io.DexDataBuffer']]"
        [global::Android.Runtime.Register("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/ClassDef;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
        protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.ClassDef? RawNextItem(global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer? section)
        {
            // Asks Java to read the next ClassDef from section; how far the buffer advances is
            // decided on the Java side.
            try
            {

                const string __id = "nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/ClassDef;";
                JniArgumentValue* __a = stackalloc JniArgumentValue[1];
                __a[0] = new JniArgumentValue((section == null) ? IntPtr.Zero : ((global::Java.Lang.Object)section).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __a);
                // Wraps the ClassDef returned by Java and takes ownership of its local reference.
                return (global::Com.Tencent.Tinker.Android.Dex.ClassDef?)global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ClassDef>(__rm.Handle, JniHandleOwnership.TransferLocalRef);

            }
            finally
            {
            GC.KeepAlive(section);
            }
        }

        /// <summary>
        /// Caches the delegate for the writePatchedItem callback.
        /// </summary>
        static Delegate? cb_writePatchedItem_Lcom_tencent_tinker_android_dex_ClassDef_;
#pragma warning disable 0169
        static Delegate GetWritePatchedItem_Lcom_tencent_tinker_android_dex_ClassDef_Handler()
        {
            if (cb_writePatchedItem_Lcom_tencent_tinker_android_dex_ClassDef_ == null)
                cb_writePatchedItem_Lcom_tencent_tinker_android_dex_ClassDef_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_WritePatchedItem_Lcom_tencent_tinker_android_dex_ClassDef_);
            return cb_writePatchedItem_Lcom_tencent_tinker_android_dex_ClassDef_;
        }

        /// <summary>
        /// Lets Java's writePatchedItem calls reach a managed override of WritePatchedItem, whose
        /// int result is passed back to Java unchanged.
        /// </summary>
        static int n_WritePatchedItem_Lcom_tencent_tinker_android_dex_ClassDef_(IntPtr jnienv, IntPtr native__this, IntPtr native_patchedItem)
        {
            var __this = global::Java.Lang.Object.GetObject<ClassDefSectionPatchAlgorithm>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var patchedItem = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ClassDef>(native_patchedItem, JniHandleOwnership.DoNotTransfer)!;
            return __this.WritePatchedItem(patchedItem);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ClassDefSectionPatchAlgorithm']/method[@name='writePatchedItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.ClassDef']]"
        [global::Android.Runtime.Register("writePatchedItem", "(Lcom/tencent/tinker/android/dex/ClassDef;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_ClassDef_Handler")]
        protected virtual unsafe int WritePatchedItem(global::Com.Tencent.Tinker.Android.Dex.ClassDef? patchedItem)
        {
            // Calls Java's writePatchedItem with patchedItem and returns the int that Java
            // produces.
            try
            {

                const string __id = "writePatchedItem.(Lcom/tencent/tinker/android/dex/ClassDef;)I";
                JniArgumentValue* __a = stackalloc JniArgumentValue[1];
                __a[0] = new JniArgumentValue((patchedItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object)patchedItem).Handle);
                // Primitive result, so no reference ownership is involved.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __a);
                return __rm;

            }
            finally
            {
            // Keeps patchedItem reachable until Java has returned from the write.
            GC.KeepAlive(patchedItem);
            }
        }
    }
}

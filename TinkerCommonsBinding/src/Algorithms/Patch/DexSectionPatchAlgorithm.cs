/*
 * Exposes a Java abstract class that patches one section of a dex file to .NET through JNI, and
 * lets .NET subclasses override its hooks. Calls from .NET go through the shared _members table,
 * which finds each Java field, constructor or method by name plus JNI signature and invokes it on
 * the Java object behind this peer. Calls from Java into an overridden hook come back through a
 * static n_ callback, which each Register attribute reaches via its named Get...Handler method.
 * DexSectionPatchAlgorithmInvoker wraps Java instances whose concrete class has no .NET subclass
 * and forwards the four abstract hooks back to Java. The delegate types at the end give the native
 * callback shapes those handlers need.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DexSectionPatchAlgorithm']"
    [global::Android.Runtime.Register("com/tencent/tinker/commons/dexpatcher/algorithms/patch/DexSectionPatchAlgorithm", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T extends java.lang.Comparable<T>"})]
    public abstract class DexSectionPatchAlgorithm : global::Java.Lang.Object {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DexSectionPatchAlgorithm']/field[@name='oldDex']"
        [global::Android.Runtime.Register ("oldDex")]
        protected global::Com.Tencent.Tinker.Android.Dex.Dex OldDex {
            // Reads the Java field by its name and type signature. GetObjectValue yields a local
            // reference, and GetObject takes it over with TransferLocalRef, so nothing is left to
            // delete here; the result is the .NET peer for whatever Java object the field holds.
            get {
                const string __id = "oldDex.Lcom/tencent/tinker/android/dex/Dex;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Writes the Java field. The value is turned into a fresh local reference only for the
            // call, and the finally block deletes it whether or not SetValue throws. This keeps
            // repeated sets from filling the JNI local reference table; the Java field holds its
            // own reference afterwards.
            set {
                const string __id = "oldDex.Lcom/tencent/tinker/android/dex/Dex;";
                IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DexSectionPatchAlgorithm']/field[@name='patchFile']"
        [global::Android.Runtime.Register ("patchFile")]
        protected global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile PatchFile {
            // Same read pattern as OldDex, but for the patchFile field and its DexPatchFile type
            // signature.
            get {
                const string __id = "patchFile.Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Same write pattern as OldDex: a temporary local reference is made, stored into
            // patchFile, then released in finally.
            set {
                const string __id = "patchFile.Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;";
                IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
            }
        }

        // Is shared by every instance of this class and is the single entry point for all field
        // and method access in it. It is keyed by the Java class name and this .NET type, so
        // lookups resolve against the Java class, not against any subclass.
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/DexSectionPatchAlgorithm", typeof (DexSectionPatchAlgorithm));

        // Gives the JNI class handle for the Java class; `new` hides the base member of the same
        // name so code in this assembly gets this class's handle.
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returning this class's member table makes the base Java.Lang.Object machinery
            // resolve members against this Java class.
            get { return _members; }
        }

        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // With ThresholdType, marks the class boundary the runtime compares a peer's real type
            // against when it decides how to dispatch calls.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // The .NET type this member table was built for; a subclass of it differs from this
            // value.
            get { return _members.ManagedPeerType; }
        }

        // Used by the runtime to wrap a Java object that already exists; transfer tells it whether
        // this peer now owns the handle or must make its own reference.
        protected DexSectionPatchAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DexSectionPatchAlgorithm']/constructor[@name='DexSectionPatchAlgorithm' and count(parameter)=3 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.struct.DexPatchFile'] and parameter[2][@type='com.tencent.tinker.android.dex.Dex'] and parameter[3][@type='com.tencent.tinker.commons.dexpatcher.util.SparseIndexMap']]"
        [global::Android.Runtime.Register (".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
        public unsafe DexSectionPatchAlgorithm (global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFile, global::Com.Tencent.Tinker.Android.Dex.Dex oldDex, global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap oldToPatchedIndexMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means the peer is already bound to a Java object that created
            // it from the Java side, so making a second Java instance would leave one .NET object
            // with two Java twins.
            if (Handle != IntPtr.Zero)
                return;

            // This JNI signature selects the three-argument Java constructor: patch file, old dex,
            // then the old-to-patched index map, in that order.
            const string __id = "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (patchFile);
                __args [1] = new JniArgumentValue (oldDex);
                __args [2] = new JniArgumentValue (oldToPatchedIndexMap);
                // Passing GetType() lets a .NET subclass get its own Java class instantiated
                // instead of this base class. The handle is set before FinishCreateInstance runs
                // the Java constructor, so any hook Java calls during construction already finds
                // this peer.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Keeps each argument alive until the Java constructor has returned, since only
                // their handles were passed across and the .NET objects could otherwise be
                // collected mid-call.
                global::System.GC.KeepAlive (patchFile);
                global::System.GC.KeepAlive (oldDex);
                global::System.GC.KeepAlive (oldToPatchedIndexMap);
            }
        }

        // Caches the wrapped callback so it is built at most once per process rather than on each
        // registration.
        static Delegate? cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Comparable_;
#pragma warning disable 0169
        // Named in the Register attribute of AdjustItem; the runtime calls it when a .NET subclass
        // overrides that hook and the Java method has to be routed into .NET.
        static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Comparable_Handler ()
        {
            if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Comparable_ == null)
                cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Comparable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Comparable_);
            return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Comparable_;
        }

        // Entry point when Java calls adjustItem on an object whose .NET subclass overrides
        // AdjustItem. Arguments are taken with DoNotTransfer because Java still owns those
        // references; the result goes back as a new local reference that Java then owns.
        static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Comparable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
        {
            // Finds the existing .NET peer for the Java receiver so the call lands on the
            // override.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var indexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (native_indexMap, JniHandleOwnership.DoNotTransfer)!;
            // The Java type parameter T, a Comparable, has no .NET generic counterpart here, so
            // items travel as plain Java.Lang.Object.
            var item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Object __ret = __this.AdjustItem (indexMap, item);
            // A null result becomes a zero handle, which Java sees as null.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DexSectionPatchAlgorithm']/method[@name='adjustItem' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.util.AbstractIndexMap'] and parameter[2][@type='T']]"
        [global::Android.Runtime.Register ("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Ljava/lang/Comparable;)Ljava/lang/Comparable;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Comparable_Handler")]
        protected virtual unsafe global::Java.Lang.Object AdjustItem (global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap indexMap, global::Java.Lang.Object item)
        {
            // Calls the Java adjustItem. The item is converted to a local reference for the call
            // and released in finally; the returned Comparable is taken over with
            // TransferLocalRef, so the caller gets a peer and no reference leaks.
            const string __id = "adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Ljava/lang/Comparable;)Ljava/lang/Comparable;";
            IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (indexMap);
				__args [1] = new JniArgumentValue (native_item);
				// InvokeVirtualObjectMethod dispatches virtually for this exact type but
				// nonvirtually for a .NET subclass, so an override that calls base.AdjustItem
				// reaches the Java body instead of looping back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_item);
				// Both arguments must outlive the JNI call, because only handles were passed
				// across.
				global::System.GC.KeepAlive (indexMap);
				global::System.GC.KeepAlive (item);
			}
        }

        // Cached callback for execute, built on first request by GetExecuteHandler.
        static Delegate? cb_execute;
#pragma warning disable 0169
        static Delegate GetExecuteHandler ()
        {
            if (cb_execute == null)
                cb_execute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Execute);
            return cb_execute;
        }

        // Routes a Java execute call into a .NET override; there are no arguments to convert.
        static void n_Execute (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Execute ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DexSectionPatchAlgorithm']/method[@name='execute' and count(parameter)=0]"
        [global::Android.Runtime.Register ("execute", "()V", "GetExecuteHandler")]
        public virtual unsafe void Execute ()
        {
            // Runs the Java patch routine for this section. It takes no arguments, so a null
            // argument pointer is passed; the same virtual/nonvirtual rule as AdjustItem applies.
            const string __id = "execute.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        // Cached callback for getItemSize, an abstract hook each .NET subclass has to supply.
        static Delegate? cb_getItemSize_Ljava_lang_Comparable_;
#pragma warning disable 0169
        static Delegate GetGetItemSize_Ljava_lang_Comparable_Handler ()
        {
            if (cb_getItemSize_Ljava_lang_Comparable_ == null)
                cb_getItemSize_Ljava_lang_Comparable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetItemSize_Ljava_lang_Comparable_);
            return cb_getItemSize_Ljava_lang_Comparable_;
        }

        // The int result goes back to Java as is; only the item needs wrapping.
        static int n_GetItemSize_Ljava_lang_Comparable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            int __ret = __this.GetItemSize (p0);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DexSectionPatchAlgorithm']/method[@name='getItemSize' and count(parameter)=1 and parameter[1][@type='T']]"
        [global::Android.Runtime.Register ("getItemSize", "(Ljava/lang/Comparable;)I", "GetGetItemSize_Ljava_lang_Comparable_Handler")]
        protected abstract int GetItemSize (global::Java.Lang.Object p0);

        // Cached callback for getTocSection, which returns the table-of-contents section this
        // algorithm works on.
        static Delegate? cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
#pragma warning disable 0169
        static Delegate GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler ()
        {
            if (cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ == null)
                cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_);
            return cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
        }

        // Wraps the Dex argument without taking ownership and returns the section as a new local
        // reference for Java.
        static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section __ret = __this.GetTocSection (p0);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DexSectionPatchAlgorithm']/method[@name='getTocSection' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.Dex']]"
        [global::Android.Runtime.Register ("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
        protected abstract global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section GetTocSection (global::Com.Tencent.Tinker.Android.Dex.Dex p0);

        // Cached callback for markDeletedIndexOrOffset.
        static Delegate? cb_markDeletedIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_II;
#pragma warning disable 0169
        static Delegate GetMarkDeletedIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_IIHandler ()
        {
            if (cb_markDeletedIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_II == null)
                cb_markDeletedIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_MarkDeletedIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_II);
            return cb_markDeletedIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_II;
        }

        // The index and offset are plain ints and pass straight through; only the map needs a peer
        // lookup.
        static void n_MarkDeletedIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_II (IntPtr jnienv, IntPtr native__this, IntPtr native_sparseIndexMap, int deletedIndex, int deletedOffset)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var sparseIndexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (native_sparseIndexMap, JniHandleOwnership.DoNotTransfer)!;
            __this.MarkDeletedIndexOrOffset (sparseIndexMap, deletedIndex, deletedOffset);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DexSectionPatchAlgorithm']/method[@name='markDeletedIndexOrOffset' and count(parameter)=3 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.util.SparseIndexMap'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register ("markDeletedIndexOrOffset", "(Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;II)V", "GetMarkDeletedIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_IIHandler")]
        protected virtual unsafe void MarkDeletedIndexOrOffset (global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap sparseIndexMap, int deletedIndex, int deletedOffset)
        {
            // Calls the Java markDeletedIndexOrOffset with the map, the deleted index and the
            // deleted offset, in that order as the signature requires.
            const string __id = "markDeletedIndexOrOffset.(Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;II)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (sparseIndexMap);
                __args [1] = new JniArgumentValue (deletedIndex);
                __args [2] = new JniArgumentValue (deletedOffset);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Only the map needs KeepAlive; the two ints are copied into the argument block by
                // value.
                global::System.GC.KeepAlive (sparseIndexMap);
            }
        }

        // Cached callback for nextItem, the abstract hook that reads one item from a
        // DexDataBuffer.
        static Delegate? cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
#pragma warning disable 0169
        static Delegate GetNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler ()
        {
            if (cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ == null)
                cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_NextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_);
            return cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
        }

        // Wraps the buffer without taking ownership and hands the read item back to Java as a new
        // local reference.
        static IntPtr n_NextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Object __ret = __this.NextItem (p0);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DexSectionPatchAlgorithm']/method[@name='nextItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.io.DexDataBuffer']]"
        [global::Android.Runtime.Register ("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Ljava/lang/Comparable;", "GetNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
        protected abstract global::Java.Lang.Object NextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer p0);

        // Cached callback for updateIndexOrOffset.
        static Delegate? cb_updateIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_IIII;
#pragma warning disable 0169
        static Delegate GetUpdateIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_IIIIHandler ()
        {
            if (cb_updateIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_IIII == null)
                cb_updateIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIII_V) n_UpdateIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_IIII);
            return cb_updateIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_IIII;
        }

        // Receives the map and four ints: old index, old offset, new index, new offset.
        static void n_UpdateIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_sparseIndexMap, int oldIndex, int oldOffset, int newIndex, int newOffset)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var sparseIndexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (native_sparseIndexMap, JniHandleOwnership.DoNotTransfer)!;
            __this.UpdateIndexOrOffset (sparseIndexMap, oldIndex, oldOffset, newIndex, newOffset);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DexSectionPatchAlgorithm']/method[@name='updateIndexOrOffset' and count(parameter)=5 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.util.SparseIndexMap'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
        [global::Android.Runtime.Register ("updateIndexOrOffset", "(Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;IIII)V", "GetUpdateIndexOrOffset_Lcom_tencent_tinker_commons_dexpatcher_util_SparseIndexMap_IIIIHandler")]
        protected virtual unsafe void UpdateIndexOrOffset (global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap sparseIndexMap, int oldIndex, int oldOffset, int newIndex, int newOffset)
        {
            // Signature IIII fixes argument order: old index, old offset, new index, new offset;
            // swapping any two would record the wrong mapping with no error.
            const string __id = "updateIndexOrOffset.(Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;IIII)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (sparseIndexMap);
                __args [1] = new JniArgumentValue (oldIndex);
                __args [2] = new JniArgumentValue (oldOffset);
                __args [3] = new JniArgumentValue (newIndex);
                __args [4] = new JniArgumentValue (newOffset);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // The map is the only reference argument that must outlive the call.
                global::System.GC.KeepAlive (sparseIndexMap);
            }
        }

        // Cached callback for writePatchedItem, an abstract hook returning an int.
        static Delegate? cb_writePatchedItem_Ljava_lang_Comparable_;
#pragma warning disable 0169
        static Delegate GetWritePatchedItem_Ljava_lang_Comparable_Handler ()
        {
            if (cb_writePatchedItem_Ljava_lang_Comparable_ == null)
                cb_writePatchedItem_Ljava_lang_Comparable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WritePatchedItem_Ljava_lang_Comparable_);
            return cb_writePatchedItem_Ljava_lang_Comparable_;
        }

        // Wraps the item without taking ownership and returns the subclass's int result directly
        // to Java.
        static int n_WritePatchedItem_Ljava_lang_Comparable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            int __ret = __this.WritePatchedItem (p0);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DexSectionPatchAlgorithm']/method[@name='writePatchedItem' and count(parameter)=1 and parameter[1][@type='T']]"
        [global::Android.Runtime.Register ("writePatchedItem", "(Ljava/lang/Comparable;)I", "GetWritePatchedItem_Ljava_lang_Comparable_Handler")]
        protected abstract int WritePatchedItem (global::Java.Lang.Object p0);

	}

    /// <summary>
    /// Registered under the same Java class name, so the runtime can present a Java object of any
    /// concrete subclass as this abstract type. DoNotGenerateAcw means no new Java class is made
    /// for it.
    /// </summary>
    [global::Android.Runtime.Register ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/DexSectionPatchAlgorithm", DoNotGenerateAcw=true)]
    internal class DexSectionPatchAlgorithmInvoker : DexSectionPatchAlgorithm {

        /// <summary>
        /// Only used to wrap existing Java objects; it never creates one.
        /// </summary>
        public DexSectionPatchAlgorithmInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// A separate member table keyed by the invoker type, so its ManagedPeerType is the invoker
        /// rather than the abstract base.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/DexSectionPatchAlgorithm", typeof (DexSectionPatchAlgorithmInvoker));

        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Forwards to the Java implementation of getItemSize on the wrapped object's real class.
        /// </summary>
        [global::Android.Runtime.Register ("getItemSize", "(Ljava/lang/Comparable;)I", "GetGetItemSize_Ljava_lang_Comparable_Handler")]
        protected override unsafe int GetItemSize (global::Java.Lang.Object p0)
        {
            // InvokeAbstractInt32Method always dispatches virtually, since the abstract Java
            // method has no body to call nonvirtually. The item is held as a local reference only
            // for the call.
            const string __id = "getItemSize.(Ljava/lang/Comparable;)I";
            IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
        }

        /// <summary>
        /// Forwards to the Java getTocSection of the wrapped object.
        /// </summary>
        [global::Android.Runtime.Register ("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
        protected override unsafe global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section GetTocSection (global::Com.Tencent.Tinker.Android.Dex.Dex p0)
        {
            const string __id = "getTocSection.(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // The Dex is passed through its peer directly; the returned section's local
                // reference is taken over by GetObject.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
        }

        /// <summary>
        /// Forwards to the Java nextItem, which reads the next item from the buffer.
        /// </summary>
        [global::Android.Runtime.Register ("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Ljava/lang/Comparable;", "GetNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
        protected override unsafe global::Java.Lang.Object NextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer p0)
        {
            const string __id = "nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Ljava/lang/Comparable;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                // The returned Comparable comes back as a plain Java.Lang.Object peer owning that
                // local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
        }

        /// <summary>
        /// Forwards to the Java writePatchedItem on the wrapped object.
        /// </summary>
        [global::Android.Runtime.Register ("writePatchedItem", "(Ljava/lang/Comparable;)I", "GetWritePatchedItem_Ljava_lang_Comparable_Handler")]
        protected override unsafe int WritePatchedItem (global::Java.Lang.Object p0)
        {
            const string __id = "writePatchedItem.(Ljava/lang/Comparable;)I";
            // As in GetItemSize, the item gets a short-lived local reference released in finally.
            IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
        }

	}
}

internal delegate void _JniMarshal_PPII_V (IntPtr jnienv, IntPtr klass, int p0, int p1);
internal delegate int _JniMarshal_PPI_I (IntPtr jnienv, IntPtr klass, int p0);
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
/// <summary>
/// Shape used by updateIndexOrOffset: a map plus four ints, no result.
/// </summary>
internal delegate void _JniMarshal_PPLIIII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, int p4);
/// <summary>
/// Shape used by markDeletedIndexOrOffset: a map plus two ints.
/// </summary>
internal delegate void _JniMarshal_PPLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
/// <summary>
/// Shape used by adjustItem: two object arguments returning an object.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
/// <summary>
/// Shape shared by getItemSize and writePatchedItem: one object in, an int out.
/// </summary>
internal delegate int _JniMarshal_PPL_I (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// Shape shared by getTocSection and nextItem: one object in, one object out.
/// </summary>
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// Shape used by execute, with no arguments and no result.
/// </summary>
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);

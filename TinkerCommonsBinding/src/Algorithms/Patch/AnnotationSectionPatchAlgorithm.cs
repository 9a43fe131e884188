/*
 * Makes a Java dex-patch algorithm for annotation items usable from .NET as a managed peer, with
 * calls crossing JNI in both directions. A managed call to AdjustItem, GetItemSize, GetTocSection,
 * RawNextItem or WritePatchedItem packs its arguments as JNI handles and invokes the Java virtual
 * method by name and signature through the shared _members table. When Java calls one of those
 * methods, it enters a static n_ callback, which wraps the raw handles as managed objects and
 * calls the virtual managed method, so a .NET subclass override runs. Each Get...Handler method
 * builds and caches the delegate for its callback, and the Object-typed overrides adapt the base
 * class's untyped contract to Annotation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='AnnotationSectionPatchAlgorithm']"
	[global::Android.Runtime.Register ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/AnnotationSectionPatchAlgorithm", DoNotGenerateAcw=true)]
	public class AnnotationSectionPatchAlgorithm : global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm {
		/// <summary>
		/// Cached callback delegate for adjustItem. It stays null until GetAdjustItem_..._Handler
		/// first runs, and later lookups reuse the same delegate. The other cb_ fields below work
		/// the same way for their own methods.
		/// </summary>
		static Delegate cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Annotation_;

		static Delegate cb_getItemSize_Lcom_tencent_tinker_android_dex_Annotation_;

		static Delegate cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;

		static Delegate cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;

		static Delegate cb_writePatchedItem_Lcom_tencent_tinker_android_dex_Annotation_;

		/// <summary>
		/// The base class passes items as plain Java.Lang.Object. If p0 is not an Annotation, the
		/// as cast yields null, and the typed overload then sends IntPtr.Zero, which is Java null.
		/// </summary>
		protected override int WritePatchedItem (Java.Lang.Object p0)
		{
			return WritePatchedItem (p0 as global::Com.Tencent.Tinker.Android.Dex.Annotation);
		}

		/// <summary>
		/// Narrows the item to Annotation in the same way as WritePatchedItem, so a non-Annotation
		/// argument reaches Java as null.
		/// </summary>
		protected override int GetItemSize (Java.Lang.Object p0)
		{
			return GetItemSize (p0 as global::Com.Tencent.Tinker.Android.Dex.Annotation);
		}

		/// <summary>
		/// The typed reader is named RawNextItem because C# cannot overload two methods that share
		/// parameters and differ only in return type. This override forwards to it and returns the
		/// Annotation as a Java.Lang.Object.
		/// </summary>
		protected override Java.Lang.Object NextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer p0)
		{
			return RawNextItem (p0);
		}

		/// <summary>
		/// Returns the JNI class handle taken from this type's own _members table. The new modifier
		/// hides the base class's class_ref, so code in this class resolves this Java class rather
		/// than the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this class's member table, so JNI lookups made through the base type resolve
			// against this Java class.
			get { return _members; }
		}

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
		/// Wraps an existing Java object. transfer says whether this peer takes ownership of
		/// javaReference or only borrows it.
		/// </summary>
		protected AnnotationSectionPatchAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java instance through the four-argument Java constructor and binds it to
		/// this managed peer.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
		public unsafe AnnotationSectionPatchAlgorithm (global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFile, global::Com.Tencent.Tinker.Android.Dex.Dex oldDex, global::Com.Tencent.Tinker.Android.Dex.Dex patchedDex, global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap oldToPatchedIndexMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor starts with no handle, so a nonzero Handle here means a Java
			// object is already bound to this peer. In that case no second Java instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Places the four arguments in the order of the JNI signature. A null argument
				// becomes IntPtr.Zero and reaches Java as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
				__args [1] = new JniArgumentValue ((oldDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldDex).Handle);
				__args [2] = new JniArgumentValue ((patchedDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedDex).Handle);
				__args [3] = new JniArgumentValue ((oldToPatchedIndexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldToPatchedIndexMap).Handle);
				// StartCreateInstance receives this.GetType(), so a managed subclass is created
				// against its own type. SetHandle then binds the returned reference and takes over
				// the local reference. Only after that does FinishCreateInstance run the Java
				// constructor with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", this, __args);
			} finally {
				// Keeps each argument reachable until the JNI call has finished with its raw
				// handle, so the collector cannot release the Java object in the middle of the
				// call.
				global::System.GC.KeepAlive (patchFile);
				global::System.GC.KeepAlive (oldDex);
				global::System.GC.KeepAlive (patchedDex);
				global::System.GC.KeepAlive (oldToPatchedIndexMap);
			}
		}

		/// <summary>
		/// Creates the JNI-facing delegate on first use and caches it in the static field, so later
		/// requests for the adjustItem callback get the same instance.
		/// </summary>
		static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Annotation_Handler ()
		{
			if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Annotation_ == null)
				cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Annotation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Annotation_);
			return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Annotation_;
		}

		/// <summary>
		/// Entry point when Java calls adjustItem. The receiver and arguments are wrapped with
		/// DoNotTransfer because the caller still owns those references. The returned Annotation
		/// goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Annotation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap indexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (native_indexMap, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.Annotation item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Annotation> (native_item, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.Annotation __ret = __this.AdjustItem (indexMap, item);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		/// <summary>
		/// The Register attribute ties this method to the Java adjustItem signature and to the
		/// handler that supplies the callback. The call is virtual, so Java's own override chain
		/// decides the result, and the returned local reference is owned by the managed wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/Annotation;)Lcom/tencent/tinker/android/dex/Annotation;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_Annotation_Handler")]
		protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.Annotation AdjustItem (global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap indexMap, global::Com.Tencent.Tinker.Android.Dex.Annotation item)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((indexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) indexMap).Handle);
				__args [1] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/Annotation;)Lcom/tencent/tinker/android/dex/Annotation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Annotation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (indexMap);
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Lazily creates and caches the delegate for the getItemSize callback.
		/// </summary>
		static Delegate GetGetItemSize_Lcom_tencent_tinker_android_dex_Annotation_Handler ()
		{
			if (cb_getItemSize_Lcom_tencent_tinker_android_dex_Annotation_ == null)
				cb_getItemSize_Lcom_tencent_tinker_android_dex_Annotation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetItemSize_Lcom_tencent_tinker_android_dex_Annotation_);
			return cb_getItemSize_Lcom_tencent_tinker_android_dex_Annotation_;
		}

		/// <summary>
		/// Java entry point for getItemSize. The int result needs no handle conversion and is
		/// returned unchanged.
		/// </summary>
		static int n_GetItemSize_Lcom_tencent_tinker_android_dex_Annotation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.Annotation item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Annotation> (native_item, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetItemSize (item);
			return __ret;
		}

		/// <summary>
		/// Asks Java for the size of one Annotation item and returns the Java int directly.
		/// </summary>
		[global::Android.Runtime.Register ("getItemSize", "(Lcom/tencent/tinker/android/dex/Annotation;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_Annotation_Handler")]
		protected virtual unsafe int GetItemSize (global::Com.Tencent.Tinker.Android.Dex.Annotation item)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getItemSize.(Lcom/tencent/tinker/android/dex/Annotation;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Lazily creates and caches the delegate for the getTocSection callback.
		/// </summary>
		static Delegate GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler ()
		{
			if (cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ == null)
				cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_);
			return cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
		}

		/// <summary>
		/// Java entry point for getTocSection. It wraps the Dex argument, calls the managed
		/// override, and returns the resulting section as a new local reference.
		/// </summary>
		static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dex)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.Dex dex = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex> (native_dex, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section __ret = __this.GetTocSection (dex);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		/// <summary>
		/// Overrides the base member and delegates to Java getTocSection, which picks the
		/// table-of-contents section for the given dex. The returned section wrapper takes
		/// ownership of the local reference.
		/// </summary>
		[global::Android.Runtime.Register ("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
		protected override unsafe global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section GetTocSection (global::Com.Tencent.Tinker.Android.Dex.Dex dex)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((dex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dex).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTocSection.(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (dex);
			}
		}

		/// <summary>
		/// Caches the callback for Java nextItem. It is named after RawNextItem, the managed method
		/// that handles it.
		/// </summary>
		static Delegate GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler ()
		{
			if (cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ == null)
				cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_);
			return cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
		}

		/// <summary>
		/// Java entry point for nextItem. The data buffer arrives as native_section, and the
		/// Annotation that RawNextItem reads is handed back as a local reference.
		/// </summary>
		static IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer section = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer> (native_section, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.Annotation __ret = __this.RawNextItem (section);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		/// <summary>
		/// Java's nextItem is bound to this name rather than NextItem so that it can return
		/// Annotation while NextItem keeps the base class's Object return type.
		/// </summary>
		[global::Android.Runtime.Register ("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/Annotation;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
		protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.Annotation RawNextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer section)
		{
			// Passes the buffer to Java, which reads the next Annotation from it. The position
			// advances however the Java side defines.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((section == null) ? IntPtr.Zero : ((global::Java.Lang.Object) section).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/Annotation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Annotation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (section);
			}
		}

		/// <summary>
		/// Lazily creates and caches the delegate for the writePatchedItem callback.
		/// </summary>
		static Delegate GetWritePatchedItem_Lcom_tencent_tinker_android_dex_Annotation_Handler ()
		{
			if (cb_writePatchedItem_Lcom_tencent_tinker_android_dex_Annotation_ == null)
				cb_writePatchedItem_Lcom_tencent_tinker_android_dex_Annotation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WritePatchedItem_Lcom_tencent_tinker_android_dex_Annotation_);
			return cb_writePatchedItem_Lcom_tencent_tinker_android_dex_Annotation_;
		}

		/// <summary>
		/// Java entry point for writePatchedItem. It wraps the item without taking ownership and
		/// returns the managed result as a plain int.
		/// </summary>
		static int n_WritePatchedItem_Lcom_tencent_tinker_android_dex_Annotation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_patchedItem)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.Annotation patchedItem = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Annotation> (native_patchedItem, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.WritePatchedItem (patchedItem);
			return __ret;
		}

		/// <summary>
		/// Hands one patched Annotation to Java writePatchedItem and returns the int that Java
		/// produces.
		/// </summary>
		[global::Android.Runtime.Register ("writePatchedItem", "(Lcom/tencent/tinker/android/dex/Annotation;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_Annotation_Handler")]
		protected virtual unsafe int WritePatchedItem (global::Com.Tencent.Tinker.Android.Dex.Annotation patchedItem)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((patchedItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedItem).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writePatchedItem.(Lcom/tencent/tinker/android/dex/Annotation;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (patchedItem);
			}
		}

		/// <summary>
		/// Member table binding the JNI class name to this managed type. Every constructor call,
		/// method call, class_ref, ThresholdClass and ThresholdType lookup in this class goes
		/// through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/AnnotationSectionPatchAlgorithm", typeof (global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSectionPatchAlgorithm));
	}
}

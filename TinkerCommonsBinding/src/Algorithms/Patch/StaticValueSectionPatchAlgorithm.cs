/*
 * Exposes a Java dex-patching class to managed code by wrapping its constructor and its protected
 * per-item hooks, which read, adjust, size and write EncodedValue items and look up a
 * table-of-contents section. Calls from C# pack their arguments into a stack-allocated
 * JniArgumentValue array and invoke the Java method by name and JNI signature through the shared
 * _members table. Calls from Java into a member overridden in a managed subclass arrive at a
 * static n_ callback. That callback wraps the raw handles as managed objects and dispatches to the
 * virtual C# method. The last three overrides adapt the base class's Java.Lang.Object-typed hooks
 * to the EncodedValue-typed ones.
 */
using System;
using Android.Runtime;
using Com.Tencent.Tinker.Commons.Dexpatcher.Util;
using Java.Interop;
using Com.Tencent.Tinker.Android.Dex.IO;
using Com.Tencent.Tinker.Commons.Dexpatcher.Struct;
using Com.Tencent.Tinker.Android.Dex;
using Com.Tencent.Tinker.Android.Dex.Util;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch
{
	/// <summary>
	/// The Register attribute ties this type to its Java class name. DoNotGenerateAcw = true means
	/// no Android callable wrapper is produced, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/StaticValueSectionPatchAlgorithm", DoNotGenerateAcw = true)]
	public class StaticValueSectionPatchAlgorithm : DexSectionPatchAlgorithm
	{
		/// <summary>
		/// Holds the JNI type and method lookups for the Java class. Every constructor and method
		/// wrapper below resolves its Java member through this one table by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/StaticValueSectionPatchAlgorithm", typeof (StaticValueSectionPatchAlgorithm));

		/// <summary>
		/// Gives the raw JNI class handle, read from the same peer type that _members resolves.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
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
		/// Used by the runtime to wrap a Java object that already exists. The transfer argument
		/// says whether this wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected StaticValueSectionPatchAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
		public unsafe StaticValueSectionPatchAlgorithm (global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFile, global::Com.Tencent.Tinker.Android.Dex.Dex oldDex, global::Com.Tencent.Tinker.Android.Dex.Dex patchedDex, global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap oldToPatchedIndexMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V";

			// A non-zero handle means a Java peer is already attached to this wrapper, so a second
			// Java object is not created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Any null argument is passed as IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
				__args [1] = new JniArgumentValue ((oldDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldDex).Handle);
				__args [2] = new JniArgumentValue ((patchedDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedDex).Handle);
				__args [3] = new JniArgumentValue ((oldToPatchedIndexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldToPatchedIndexMap).Handle);
				// The runtime type is passed rather than this class. A managed subclass therefore
				// gets an instance of its own Java-side type.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The wrapper takes ownership of the local reference returned by creation. This
				// must happen before FinishCreateInstance, which needs the handle in place.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps each argument wrapper reachable until the JNI call has finished. Otherwise
				// collection could release a handle that is still in the argument array.
				global::System.GC.KeepAlive (patchFile);
				global::System.GC.KeepAlive (oldDex);
				global::System.GC.KeepAlive (patchedDex);
				global::System.GC.KeepAlive (oldToPatchedIndexMap);
			}
		}

		/// <summary>
		/// Caches the callback delegate for adjustItem. It stays null until the runtime first asks
		/// for it.
		/// </summary>
		static Delegate cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_EncodedValue_;

		/// <summary>
		/// Named in the Register attribute on AdjustItem. The runtime calls it when registering
		/// native methods for a managed subclass that overrides AdjustItem.
		/// </summary>
		static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_EncodedValue_Handler ()
		{
			if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_EncodedValue_ == null)
				cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_EncodedValue_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLL_L (n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_EncodedValue_));
			return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_EncodedValue_;
		}

		/// <summary>
		/// Entry point when Java calls adjustItem on an object whose class is overridden in C#.
		/// DoNotTransfer is used because the references belong to the Java caller.
		/// </summary>
		static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_EncodedValue_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
		{
			var __this = global::Java.Lang.Object.GetObject<StaticValueSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var indexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (native_indexMap, JniHandleOwnership.DoNotTransfer);
			var item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.EncodedValue> (native_item, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new local reference, which the Java caller then
			// owns.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AdjustItem (indexMap, item));
			return __ret;
		}

		/// <summary>
		/// Binds this method to the Java adjustItem method. It takes an index map and an
		/// EncodedValue and returns an EncodedValue.
		/// </summary>
		[global::Android.Runtime.Register ("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/EncodedValue;)Lcom/tencent/tinker/android/dex/EncodedValue;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_EncodedValue_Handler")]
		protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.EncodedValue AdjustItem (global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap indexMap, global::Com.Tencent.Tinker.Android.Dex.EncodedValue item)
		{
			const string __id = "adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/EncodedValue;)Lcom/tencent/tinker/android/dex/EncodedValue;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((indexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) indexMap).Handle);
				__args [1] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// Goes through the Java method table, so the Java implementation or a registered
				// managed override runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned local reference while wrapping it, so the
				// reference is not leaked.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.EncodedValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (indexMap);
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Caches the callback delegate for getItemSize, created on first request.
		/// </summary>
		static Delegate cb_getItemSize_Lcom_tencent_tinker_android_dex_EncodedValue_;

		static Delegate GetGetItemSize_Lcom_tencent_tinker_android_dex_EncodedValue_Handler ()
		{
			if (cb_getItemSize_Lcom_tencent_tinker_android_dex_EncodedValue_ == null)
				cb_getItemSize_Lcom_tencent_tinker_android_dex_EncodedValue_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_I (n_GetItemSize_Lcom_tencent_tinker_android_dex_EncodedValue_));
			return cb_getItemSize_Lcom_tencent_tinker_android_dex_EncodedValue_;
		}

		/// <summary>
		/// Java-to-managed path for getItemSize. It wraps the item without taking its reference and
		/// returns the managed override's int unchanged.
		/// </summary>
		static int n_GetItemSize_Lcom_tencent_tinker_android_dex_EncodedValue_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			var __this = global::Java.Lang.Object.GetObject<StaticValueSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.EncodedValue> (native_item, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetItemSize (item);
			return __ret;
		}

		[global::Android.Runtime.Register ("getItemSize", "(Lcom/tencent/tinker/android/dex/EncodedValue;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_EncodedValue_Handler")]
		protected virtual unsafe int GetItemSize (global::Com.Tencent.Tinker.Android.Dex.EncodedValue item)
		{
			const string __id = "getItemSize.(Lcom/tencent/tinker/android/dex/EncodedValue;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Caches the callback delegate for getTocSection.
		/// </summary>
		static Delegate cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;

		static Delegate GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler ()
		{
			if (cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ == null)
				cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_));
			return cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
		}

		/// <summary>
		/// Java-to-managed path for getTocSection. The Dex handle is wrapped without taking
		/// ownership, and the returned Section becomes a new local reference for Java.
		/// </summary>
		static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dex)
		{
			var __this = global::Java.Lang.Object.GetObject<StaticValueSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var dex = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex> (native_dex, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetTocSection (dex));
			return __ret;
		}

		[global::Android.Runtime.Register ("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
		protected override unsafe global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section GetTocSection (global::Com.Tencent.Tinker.Android.Dex.Dex dex)
		{
			const string __id = "getTocSection.(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((dex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dex).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned TableOfContents.Section and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (dex);
			}
		}

		/// <summary>
		/// Caches the callback delegate for the Java nextItem method. The field keeps the Java name
		/// even though the managed method is RawNextItem.
		/// </summary>
		static Delegate cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;

		static Delegate GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler ()
		{
			if (cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ == null)
				cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_));
			return cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
		}

		/// <summary>
		/// Java-to-managed path for nextItem. It dispatches to RawNextItem, the managed method that
		/// is registered against nextItem.
		/// </summary>
		static IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
		{
			var __this = global::Java.Lang.Object.GetObject<StaticValueSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var section = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer> (native_section, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RawNextItem (section));
			return __ret;
		}

		[global::Android.Runtime.Register ("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/EncodedValue;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
		protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.EncodedValue RawNextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer section)
		{
			const string __id = "nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/EncodedValue;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((section == null) ? IntPtr.Zero : ((global::Java.Lang.Object) section).Handle);
				// Calls the Java nextItem with the buffer and returns the EncodedValue it reads.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.EncodedValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (section);
			}
		}

		/// <summary>
		/// Caches the callback delegate for writePatchedItem.
		/// </summary>
		static Delegate cb_writePatchedItem_Lcom_tencent_tinker_android_dex_EncodedValue_;

		static Delegate GetWritePatchedItem_Lcom_tencent_tinker_android_dex_EncodedValue_Handler ()
		{
			if (cb_writePatchedItem_Lcom_tencent_tinker_android_dex_EncodedValue_ == null)
				cb_writePatchedItem_Lcom_tencent_tinker_android_dex_EncodedValue_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_I (n_WritePatchedItem_Lcom_tencent_tinker_android_dex_EncodedValue_));
			return cb_writePatchedItem_Lcom_tencent_tinker_android_dex_EncodedValue_;
		}

		/// <summary>
		/// Java-to-managed path for writePatchedItem. The item reference stays owned by Java, and
		/// the int result is passed back as is.
		/// </summary>
		static int n_WritePatchedItem_Lcom_tencent_tinker_android_dex_EncodedValue_ (IntPtr jnienv, IntPtr native__this, IntPtr native_patchedItem)
		{
			var __this = global::Java.Lang.Object.GetObject<StaticValueSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var patchedItem = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.EncodedValue> (native_patchedItem, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.WritePatchedItem (patchedItem);
			return __ret;
		}

		[global::Android.Runtime.Register ("writePatchedItem", "(Lcom/tencent/tinker/android/dex/EncodedValue;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_EncodedValue_Handler")]
		protected virtual unsafe int WritePatchedItem (global::Com.Tencent.Tinker.Android.Dex.EncodedValue patchedItem)
		{
			const string __id = "writePatchedItem.(Lcom/tencent/tinker/android/dex/EncodedValue;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((patchedItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedItem).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (patchedItem);
			}
		}

		/// <summary>
		/// Fulfils the base class's Java.Lang.Object-typed hook. JavaCast produces an EncodedValue
		/// wrapper so the call reaches the typed overload and, through it, the Java method.
		/// </summary>
		protected override int WritePatchedItem (global::Java.Lang.Object p0)
		{
			return WritePatchedItem (p0.JavaCast<global::Com.Tencent.Tinker.Android.Dex.EncodedValue> ());
		}

		/// <summary>
		/// Same adaptation as above for the size hook. It converts the item to EncodedValue before
		/// calling the typed GetItemSize.
		/// </summary>
		protected override int GetItemSize (global::Java.Lang.Object p0)
		{
			return GetItemSize (p0.JavaCast<global::Com.Tencent.Tinker.Android.Dex.EncodedValue> ());
		}

		/// <summary>
		/// No cast is needed here, because the EncodedValue from RawNextItem is already a
		/// Java.Lang.Object and satisfies the base return type.
		/// </summary>
		protected override global::Java.Lang.Object NextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer p0)
		{
			return RawNextItem (p0);
		}
	}
}

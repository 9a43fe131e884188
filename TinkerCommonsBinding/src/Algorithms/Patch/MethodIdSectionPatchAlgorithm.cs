/*
 * Wraps a Java class that patches the method-id section of a dex, so managed code and Java share
 * one object through JNI. Managed calls reach Java through the shared `_members` method table.
 * Java calls reach managed overrides through static `n_` callbacks, whose delegates the connector
 * methods named in each Register attribute create once and cache. The untyped base overrides cast
 * their argument to `MethodId` and forward to the typed virtuals. A constructor must attach a Java
 * instance before any method runs, because every invocation passes this object's handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch {
	/// <summary>
	/// The Register attribute binds this type to the named Java class. `DoNotGenerateAcw=true`
	/// means no Java wrapper class is produced for this type, because the Java class itself is
	/// used.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/MethodIdSectionPatchAlgorithm", DoNotGenerateAcw=true)]
	public class MethodIdSectionPatchAlgorithm : global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm {
		/// <summary>
		/// Holds the JNI class reference and caches method IDs looked up by the "name.signature"
		/// strings below. It is static, so all instances share one lookup table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/MethodIdSectionPatchAlgorithm", typeof (MethodIdSectionPatchAlgorithm));

		#pragma warning disable 0169
		/// <summary>
		/// Each field caches the marshaling delegate built by its connector method, so repeated
		/// registrations get the same delegate. The nextItem field is filled by the `RawNextItem`
		/// connector, because the Java `nextItem` maps to `RawNextItem`.
		/// </summary>
		static Delegate cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_MethodId_;
		static Delegate cb_getItemSize_Lcom_tencent_tinker_android_dex_MethodId_;
		static Delegate cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
		static Delegate cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
		static Delegate cb_writePatchedItem_Lcom_tencent_tinker_android_dex_MethodId_;
		#pragma warning restore 0169

		#pragma warning disable 0169
		/// <summary>
		/// Bridges the base class's untyped signature. The `as` cast yields null for a
		/// non-`MethodId` argument, and the typed method then sends Java a null reference
		/// (`IntPtr.Zero`) instead of throwing here.
		/// </summary>
		protected override int WritePatchedItem (Java.Lang.Object p0)
		{
			return WritePatchedItem (p0 as global::Com.Tencent.Tinker.Android.Dex.MethodId);
		}
		
		/// <summary>
		/// Same cast-and-forward as above. A null or mistyped item reaches Java as null, and any
		/// failure comes from the Java side.
		/// </summary>
		protected override int GetItemSize (Java.Lang.Object p0)
		{
			return GetItemSize (p0 as global::Com.Tencent.Tinker.Android.Dex.MethodId);
		}
		
		/// <summary>
		/// Forwards to `RawNextItem`. C# cannot declare two `NextItem(DexDataBuffer)` methods that
		/// differ only in return type, so the typed `MethodId` version carries a different name.
		/// Its result is returned as the base's `Java.Lang.Object`.
		/// </summary>
		protected override global::Java.Lang.Object NextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer p0)
		{
			return RawNextItem (p0);
		}
		#pragma warning restore 0169
		
		/// <summary>
		/// Hides the base member with `new`, so callers using this type get the JNI class of this
		/// Java class, not of its parent.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Used by the runtime to wrap a Java object that already exists. `transfer` says whether
		/// the wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected MethodIdSectionPatchAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='MethodIdSectionPatchAlgorithm']/constructor[@name='MethodIdSectionPatchAlgorithm' and count(parameter)=4 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.struct.DexPatchFile'] and parameter[2][@type='com.tencent.tinker.android.dex.Dex'] and parameter[3][@type='com.tencent.tinker.android.dex.Dex'] and parameter[4][@type='com.tencent.tinker.commons.dexpatcher.util.SparseIndexMap']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
		public unsafe MethodIdSectionPatchAlgorithm (global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFile, global::Com.Tencent.Tinker.Android.Dex.Dex oldDex, global::Com.Tencent.Tinker.Android.Dex.Dex patchedDex, global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap oldToPatchedIndexMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when the runtime
			// is activating a peer for an object Java created. Returning here avoids building a
			// second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Four slots, in the same order as the constructor signature. A null argument is
				// passed as `IntPtr.Zero`, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
				__args [1] = new JniArgumentValue ((oldDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldDex).Handle);
				__args [2] = new JniArgumentValue ((patchedDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedDex).Handle);
				__args [3] = new JniArgumentValue ((oldToPatchedIndexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldToPatchedIndexMap).Handle);
				// Passing `GetType()` lets creation pick the Java class that matches the runtime
				// type, which matters when a managed subclass is constructed. It returns a local
				// reference to the new object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", GetType (), __args);
				// `TransferLocalRef` makes this wrapper own the local reference from creation. The
				// handle is set before the Java constructor finishes, so any callback during
				// construction can find this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the four arguments on the object allocated above.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", this, __args);
			} finally {
				// Keeps each managed argument reachable until the JNI call returns. Otherwise a
				// collection could release a handle Java is still reading. The `finally` runs this
				// even when creation throws.
				global::System.GC.KeepAlive (patchFile);
				global::System.GC.KeepAlive (oldDex);
				global::System.GC.KeepAlive (patchedDex);
				global::System.GC.KeepAlive (oldToPatchedIndexMap);
			}
		}

		/// <summary>
		/// The third Register argument names this connector, and the runtime calls it when
		/// registering the native method for `adjustItem`. The delegate is built on the first call
		/// and reused after that.
		/// </summary>
		static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_MethodId_Handler ()
		{
			if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_MethodId_ == null)
				cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_MethodId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_MethodId_);
			return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_MethodId_;
		}

		/// <summary>
		/// Entered from Java. It wraps the raw handles without taking ownership (`DoNotTransfer`),
		/// so the Java caller keeps its references, then calls the virtual method so a managed
		/// override runs. The result becomes a new local JNI reference for Java to receive.
		/// </summary>
		static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_MethodId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.MethodIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.MethodIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap indexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (native_indexMap, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.MethodId item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.MethodId> (native_item, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AdjustItem (indexMap, item));
			return __ret;
		}

		/// <summary>
		/// Calls Java's `adjustItem` with virtual dispatch. The returned reference is wrapped with
		/// `TransferLocalRef`, so the wrapper owns it. A null Java result comes back as null.
		/// </summary>
		[global::Android.Runtime.Register ("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/MethodId;)Lcom/tencent/tinker/android/dex/MethodId;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_MethodId_Handler")]
		protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.MethodId AdjustItem (global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap indexMap, global::Com.Tencent.Tinker.Android.Dex.MethodId item)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((indexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) indexMap).Handle);
				__args [1] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/MethodId;)Lcom/tencent/tinker/android/dex/MethodId;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.MethodId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (indexMap);
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Connector for `getItemSize`. It builds the delegate once and returns the cached one on
		/// later calls.
		/// </summary>
		static Delegate GetGetItemSize_Lcom_tencent_tinker_android_dex_MethodId_Handler ()
		{
			if (cb_getItemSize_Lcom_tencent_tinker_android_dex_MethodId_ == null)
				cb_getItemSize_Lcom_tencent_tinker_android_dex_MethodId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetItemSize_Lcom_tencent_tinker_android_dex_MethodId_);
			return cb_getItemSize_Lcom_tencent_tinker_android_dex_MethodId_;
		}

		/// <summary>
		/// Java-to-managed entry for `getItemSize`. The int result goes back to Java directly, so
		/// unlike the object-returning callbacks it creates no JNI handle.
		/// </summary>
		static int n_GetItemSize_Lcom_tencent_tinker_android_dex_MethodId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.MethodIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.MethodIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.MethodId item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.MethodId> (native_item, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetItemSize (item);
			return __ret;
		}

		/// <summary>
		/// Calls Java's `getItemSize` and returns its int unchanged. A null item is sent as a Java
		/// null.
		/// </summary>
		[global::Android.Runtime.Register ("getItemSize", "(Lcom/tencent/tinker/android/dex/MethodId;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_MethodId_Handler")]
		protected virtual unsafe int GetItemSize (global::Com.Tencent.Tinker.Android.Dex.MethodId item)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getItemSize.(Lcom/tencent/tinker/android/dex/MethodId;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Connector for `getTocSection`, caching its delegate in the same lazy way as the others.
		/// </summary>
		static Delegate GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler ()
		{
			if (cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ == null)
				cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_);
			return cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
		}

		/// <summary>
		/// Java-to-managed entry for `getTocSection`. It wraps the dex without taking ownership and
		/// returns the section as a new local reference.
		/// </summary>
		static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dex)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.MethodIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.MethodIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.Dex dex = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex> (native_dex, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetTocSection (dex));
			return __ret;
		}

		/// <summary>
		/// Overrides the base member and asks Java which table-of-contents section this algorithm
		/// works on for the given dex. The section wrapper takes ownership of the returned local
		/// reference.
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
		/// Connector for the Java method `nextItem`. Its delegate dispatches to `RawNextItem`, the
		/// name the typed reader carries on the managed side.
		/// </summary>
		static Delegate GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler ()
		{
			if (cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ == null)
				cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_);
			return cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
		}

		/// <summary>
		/// Java-to-managed entry for `nextItem`. A managed override of `RawNextItem` therefore
		/// handles reads that Java starts.
		/// </summary>
		static IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.MethodIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.MethodIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer section = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer> (native_section, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RawNextItem (section));
			return __ret;
		}

		/// <summary>
		/// Maps the Java `nextItem` to `RawNextItem`. Java reads the next `MethodId` from the
		/// buffer, and the returned local reference is owned by the new wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/MethodId;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
		protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.MethodId RawNextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer section)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((section == null) ? IntPtr.Zero : ((global::Java.Lang.Object) section).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/MethodId;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.MethodId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (section);
			}
		}

		/// <summary>
		/// Connector for `writePatchedItem`, built once and then reused.
		/// </summary>
		static Delegate GetWritePatchedItem_Lcom_tencent_tinker_android_dex_MethodId_Handler ()
		{
			if (cb_writePatchedItem_Lcom_tencent_tinker_android_dex_MethodId_ == null)
				cb_writePatchedItem_Lcom_tencent_tinker_android_dex_MethodId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WritePatchedItem_Lcom_tencent_tinker_android_dex_MethodId_);
			return cb_writePatchedItem_Lcom_tencent_tinker_android_dex_MethodId_;
		}

		/// <summary>
		/// Java-to-managed entry for `writePatchedItem`. It wraps the item without taking ownership
		/// and returns the int result straight to Java.
		/// </summary>
		static int n_WritePatchedItem_Lcom_tencent_tinker_android_dex_MethodId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_patchedItem)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.MethodIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.MethodIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.MethodId patchedItem = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.MethodId> (native_patchedItem, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.WritePatchedItem (patchedItem);
			return __ret;
		}

		/// <summary>
		/// Calls Java's `writePatchedItem` with the patched `MethodId` and returns Java's int. The
		/// untyped override at the top routes base-class calls here.
		/// </summary>
		[global::Android.Runtime.Register ("writePatchedItem", "(Lcom/tencent/tinker/android/dex/MethodId;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_MethodId_Handler")]
		protected virtual unsafe int WritePatchedItem (global::Com.Tencent.Tinker.Android.Dex.MethodId patchedItem)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((patchedItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedItem).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writePatchedItem.(Lcom/tencent/tinker/android/dex/MethodId;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (patchedItem);
			}
		}

	}
}

/*
 * Exposes a Java annotation-set section patch algorithm to .NET, so managed code can build one and
 * call its item-level hooks over JNI. Each Java hook has a protected virtual wrapper that packs
 * its arguments into a stack array and invokes the Java method through the shared _members table.
 * It also has a static n_ callback that lets Java reach a managed override; the delegate for that
 * callback is built lazily by the Get...Handler method named in the Register attribute. The base
 * class's Java.Lang.Object-typed hooks are overridden to forward to the typed virtuals. Each
 * wrapper keeps its managed arguments alive until the JNI call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='AnnotationSetSectionPatchAlgorithm']"
	[global::Android.Runtime.Register ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/AnnotationSetSectionPatchAlgorithm", DoNotGenerateAcw=true)]
	public class AnnotationSetSectionPatchAlgorithm : global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm {
		[global::Android.Runtime.Register (".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
		public unsafe AnnotationSetSectionPatchAlgorithm (global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFile, global::Com.Tencent.Tinker.Android.Dex.Dex oldDex, global::Com.Tencent.Tinker.Android.Dex.Dex patchedDex, global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap oldToPatchedIndexMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is passed IntPtr.Zero, so Handle is normally unset here. A
			// nonzero Handle means a Java peer is already bound to this object, and creating a
			// second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// There is one slot per constructor parameter, in signature order. A null argument
				// is passed as IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
				__args [1] = new JniArgumentValue ((oldDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldDex).Handle);
				__args [2] = new JniArgumentValue ((patchedDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedDex).Handle);
				__args [3] = new JniArgumentValue ((oldToPatchedIndexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldToPatchedIndexMap).Handle);
				// Passing GetType() lets a managed subclass have its own Java type instantiated
				// instead of this class, so its overrides become reachable from Java.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", GetType (), __args);
				// The handle is bound before FinishCreateInstance runs the Java constructor. Any
				// callback into an n_ method during construction resolves __this from that handle.
				// TransferLocalRef makes this wrapper take over the returned local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", this, __args);
			} finally {
				// The argument array holds only raw handles. Without these calls the managed
				// wrappers could be collected, releasing their Java references, while the
				// constructor is still running.
				global::System.GC.KeepAlive (patchFile);
				global::System.GC.KeepAlive (oldDex);
				global::System.GC.KeepAlive (patchedDex);
				global::System.GC.KeepAlive (oldToPatchedIndexMap);
			}
		}
		/// <summary>
		/// Cached callback delegate for adjustItem; it stays null until the handler below first
		/// runs.
		/// </summary>
		static Delegate cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSet_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this handler, by the name given in AdjustItem's Register attribute,
		/// when it registers natives for a managed subclass. The delegate is created once and
		/// reused; the marshal type means env and this pointers, two object references, and an
		/// object result.
		/// </summary>
		static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSet_Handler ()
		{
			if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSet_ == null)
				cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSet_);
			return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSet_;
		}

		/// <summary>
		/// Entry point when Java calls adjustItem on a managed subclass. The references use
		/// DoNotTransfer because they still belong to the Java caller.
		/// </summary>
		static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSetSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var indexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (native_indexMap, JniHandleOwnership.DoNotTransfer);
			var item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSet> (native_item, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so a managed override runs if one exists; otherwise the
			// wrapper below forwards back to Java.
			global::Com.Tencent.Tinker.Android.Dex.AnnotationSet __ret = __this.AdjustItem (indexMap, item);
			// The managed result goes back to Java as a fresh local reference that the caller
			// owns.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='AnnotationSetSectionPatchAlgorithm']/method[@name='adjustItem' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.util.AbstractIndexMap'] and parameter[2][@type='com.tencent.tinker.android.dex.AnnotationSet']]"
		[Register ("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/AnnotationSet;)Lcom/tencent/tinker/android/dex/AnnotationSet;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationSet_Handler")]
		protected unsafe virtual global::Com.Tencent.Tinker.Android.Dex.AnnotationSet AdjustItem (global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap indexMap, global::Com.Tencent.Tinker.Android.Dex.AnnotationSet item)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((indexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) indexMap).Handle);
				__args [1] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// When this object is exactly this class, the Java method is called virtually. For
				// a managed subclass it is called non-virtually on this class's Java code, so a
				// subclass calling base does not loop back through n_AdjustItem.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/AnnotationSet;)Lcom/tencent/tinker/android/dex/AnnotationSet;", this, __args);
				// The local reference from the call is adopted by the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (indexMap);
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Cached delegate for the getItemSize callback, built on first request.
		/// </summary>
		static Delegate cb_getItemSize_Lcom_tencent_tinker_android_dex_AnnotationSet_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in GetItemSize's Register attribute. Its marshal type takes one object
		/// reference and returns an int.
		/// </summary>
		static Delegate GetGetItemSize_Lcom_tencent_tinker_android_dex_AnnotationSet_Handler ()
		{
			if (cb_getItemSize_Lcom_tencent_tinker_android_dex_AnnotationSet_ == null)
				cb_getItemSize_Lcom_tencent_tinker_android_dex_AnnotationSet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetItemSize_Lcom_tencent_tinker_android_dex_AnnotationSet_);
			return cb_getItemSize_Lcom_tencent_tinker_android_dex_AnnotationSet_;
		}

		/// <summary>
		/// The int from the virtual GetItemSize is returned to Java as is, with no handle
		/// conversion.
		/// </summary>
		static int n_GetItemSize_Lcom_tencent_tinker_android_dex_AnnotationSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSetSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSet> (native_item, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetItemSize (item);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getTocSection callback.
		/// </summary>
		static Delegate cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in GetTocSection's Register attribute, built once like the others.
		/// </summary>
		static Delegate GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler ()
		{
			if (cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ == null)
				cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_);
			return cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
		}

		/// <summary>
		/// Lets Java reach a managed override of GetTocSection. The Section it returns is handed
		/// back as a new local reference.
		/// </summary>
		static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dex)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSetSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var dex = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex> (native_dex, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section __ret = __this.GetTocSection (dex);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the Java nextItem callback, which maps to RawNextItem.
		/// </summary>
		static Delegate cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// The Java name is nextItem, but the typed managed method is RawNextItem. C# cannot have
		/// two methods with the same parameters that differ only in return type, and NextItem
		/// already returns Java.Lang.Object.
		/// </summary>
		static Delegate GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler ()
		{
			if (cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ == null)
				cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_);
			return cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
		}

		/// <summary>
		/// Resolves the DexDataBuffer argument without taking ownership and returns the next
		/// AnnotationSet read by RawNextItem.
		/// </summary>
		static IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSetSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var section = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer> (native_section, JniHandleOwnership.DoNotTransfer);
			// This dispatches to a subclass override of RawNextItem, not of NextItem.
			global::Com.Tencent.Tinker.Android.Dex.AnnotationSet __ret = __this.RawNextItem (section);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='AnnotationSetSectionPatchAlgorithm']/method[@name='nextItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.io.DexDataBuffer']]"
		[Register ("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/AnnotationSet;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
		protected unsafe virtual global::Com.Tencent.Tinker.Android.Dex.AnnotationSet RawNextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer section)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((section == null) ? IntPtr.Zero : ((global::Java.Lang.Object) section).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/AnnotationSet;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (section);
			}
		}

		/// <summary>
		/// Cached delegate for the writePatchedItem callback.
		/// </summary>
		static Delegate cb_writePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSet_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in WritePatchedItem's Register attribute. Its marshal type takes one
		/// object reference and returns an int.
		/// </summary>
		static Delegate GetWritePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSet_Handler ()
		{
			if (cb_writePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSet_ == null)
				cb_writePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WritePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSet_);
			return cb_writePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSet_;
		}

		/// <summary>
		/// Java reaches a managed WritePatchedItem override here, and its int result is returned
		/// directly.
		/// </summary>
		static int n_WritePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_patchedItem)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.AnnotationSetSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var patchedItem = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSet> (native_patchedItem, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.WritePatchedItem (patchedItem);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Narrows the base class's untyped item to AnnotationSet with JavaCast and forwards it to
		/// the typed overload. Calls made through the base type therefore reach the same Java
		/// method.
		/// </summary>
		protected override int WritePatchedItem (Java.Lang.Object p0) {
			var __v = WritePatchedItem (p0.JavaCast<global::Com.Tencent.Tinker.Android.Dex.AnnotationSet> ());
			return __v;
		}

		/// <summary>
		/// Same narrowing as WritePatchedItem, so base-typed size queries reach the typed
		/// GetItemSize.
		/// </summary>
		protected override int GetItemSize (Java.Lang.Object p0) {
			var __v = GetItemSize (p0.JavaCast<global::Com.Tencent.Tinker.Android.Dex.AnnotationSet> ());
			return __v;
		}

		/// <summary>
		/// No cast is needed because the parameter types already match. The AnnotationSet from
		/// RawNextItem is returned as its Java.Lang.Object base.
		/// </summary>
		protected override Java.Lang.Object NextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer p0) {
			var __v = RawNextItem (p0);
			return __v;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='AnnotationSetSectionPatchAlgorithm']/method[@name='writePatchedItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.AnnotationSet']]"
		[Register ("writePatchedItem", "(Lcom/tencent/tinker/android/dex/AnnotationSet;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationSet_Handler")]
		protected unsafe virtual int WritePatchedItem (global::Com.Tencent.Tinker.Android.Dex.AnnotationSet patchedItem)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((patchedItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedItem).Handle);
				// The Java int result is returned directly, so no reference cleanup is needed.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writePatchedItem.(Lcom/tencent/tinker/android/dex/AnnotationSet;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (patchedItem);
			}
		}

		[Register ("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
		protected override unsafe global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section GetTocSection (global::Com.Tencent.Tinker.Android.Dex.Dex dex)
		{
			// The member key combines the Java method name and JNI signature, separated by a dot.
			// _members uses it to look up and cache the method ID.
			const string __id = "getTocSection.(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null dex is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((dex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dex).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned TableOfContents.Section wrapper takes ownership of the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (dex);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='AnnotationSetSectionPatchAlgorithm']/method[@name='getItemSize' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.AnnotationSet']]"
		[Register ("getItemSize", "(Lcom/tencent/tinker/android/dex/AnnotationSet;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_AnnotationSet_Handler")]
		protected unsafe virtual int GetItemSize (global::Com.Tencent.Tinker.Android.Dex.AnnotationSet item)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// Uses the same virtual versus non-virtual choice as the other wrappers, then
				// returns the Java int.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getItemSize.(Lcom/tencent/tinker/android/dex/AnnotationSet;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Handle of the Java class reference held by _members, for code in this assembly that
		/// needs the class directly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Per-class member table keyed by the Java class name. Every constructor and method
		/// wrapper in this class resolves its JNI IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/AnnotationSetSectionPatchAlgorithm", typeof (AnnotationSetSectionPatchAlgorithm));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Exposes the same table to the runtime, so base-class code resolves members against
			// this class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Marks this Java class as the boundary the runtime uses when deciding between virtual
			// and non-virtual dispatch for subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed counterpart of ThresholdClass. It is compared with the runtime type of
			// the instance to detect managed subclasses.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object has to be wrapped instead of created. transfer says
		/// whether the wrapper takes over javaReference; no new Java instance is made.
		/// </summary>
		protected AnnotationSetSectionPatchAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

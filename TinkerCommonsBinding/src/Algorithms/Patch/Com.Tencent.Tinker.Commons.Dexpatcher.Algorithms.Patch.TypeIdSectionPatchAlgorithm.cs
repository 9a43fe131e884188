/*
 * Exposes a Java class that patches one section of a dex file to managed code, using JNI through
 * Java.Interop. The static `_members` table holds the Java class reference and resolves each
 * method by its "name.signature" string. Managed virtual methods such as AdjustItem and
 * GetItemSize call the Java method by virtual dispatch. Each static `n_` callback, reached through
 * a lazily cached delegate, lets Java call back into a managed override. Three overrides that take
 * `Java.Lang.Object` forward to the Integer-typed methods, so callers using the base type reach
 * the same Java methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch {
	/// <summary>
	/// <para><para>com.tencent.tinker.commons.dexpatcher.algorithms.patch.TypeIdSectionPatchAlgorithm</para><para></para></para>
	/// </summary>
	/// <java-name>
	/// com/tencent/tinker/commons/dexpatcher/algorithms/patch/TypeIdSectionPatchAlgorithm
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/TypeIdSectionPatchAlgorithm", DoNotGenerateAcw=true)]
	public class TypeIdSectionPatchAlgorithm : global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='TypeIdSectionPatchAlgorithm']"
		internal new static IntPtr class_ref {
			// Returns the JNI class handle held by `_members`, which is resolved from the Java
			// class name given when that field is created.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base binding code this class's member table, so method lookups use this Java
		/// class and not the parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base binding code which Java class and managed
		/// type this wrapper stands for. Both values come from `_members`.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The `transfer` value decides
		/// whether this wrapper takes ownership of the given reference.
		/// </summary>
		protected TypeIdSectionPatchAlgorithm (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='TypeIdSectionPatchAlgorithm']/constructor[@name='TypeIdSectionPatchAlgorithm' and count(parameter)=4 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.struct.DexPatchFile'] and parameter[2][@type='com.tencent.tinker.android.dex.Dex'] and parameter[3][@type='com.tencent.tinker.android.dex.Dex'] and parameter[4][@type='com.tencent.tinker.commons.dexpatcher.util.SparseIndexMap']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
		public unsafe TypeIdSectionPatchAlgorithm (global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFile, global::Com.Tencent.Tinker.Android.Dex.Dex oldDex, global::Com.Tencent.Tinker.Android.Dex.Dex patchedDex, global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap oldToPatchedIndexMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, the constructor returns early, so a second Java
			// object is never created for this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Builds a new Java object in two stages. StartCreateInstance allocates it, SetHandle
			// attaches it to this wrapper, and FinishCreateInstance runs the Java constructor with
			// the four arguments.
			try {
				// There is one JNI slot for each constructor parameter, in the Java signature's
				// order. Any null managed argument becomes IntPtr.Zero, which Java receives as
				// null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
				__args [1] = new JniArgumentValue ((oldDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldDex).Handle);
				__args [2] = new JniArgumentValue ((patchedDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedDex).Handle);
				__args [3] = new JniArgumentValue ((oldToPatchedIndexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldToPatchedIndexMap).Handle);
				// The signature string must match the Java constructor exactly, or the lookup
				// fails at run time. The runtime type is passed so the Java class matching the
				// actual managed type can be chosen.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", this.GetType (), __args);
				// TransferLocalRef lets the wrapper take over the local reference returned by the
				// allocation step.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", this, __args);
			} finally {
				// Keeps each argument's managed wrapper, and so its handle, alive until the JNI
				// call has finished reading the handles in `__args`.
				global::System.GC.KeepAlive (patchFile);
				global::System.GC.KeepAlive (oldDex);
				global::System.GC.KeepAlive (patchedDex);
				global::System.GC.KeepAlive (oldToPatchedIndexMap);
			}
		}

		/// <summary>
		/// Caches the delegate that Java uses to reach a managed AdjustItem override. It starts as
		/// null and is created once, on first request.
		/// </summary>
		static Delegate cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in AdjustItem's Register attribute. It returns the cached
		/// delegate, building it from `n_AdjustItem_...` the first time.
		/// </summary>
		static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Integer_Handler ()
		{
			if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Integer_ == null)
				cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Integer_);
			return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Entry point for calls from Java. It looks up the managed objects behind the JNI handles
		/// without taking ownership, calls the virtual AdjustItem so any managed override runs, and
		/// returns the result as a new local JNI reference.
		/// </summary>
		static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
		{
			// The `!` only silences nullable warnings and adds no null check. A null Java
			// reference reaches AdjustItem as null.
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap? indexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (native_indexMap, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Integer? item = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_item, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Integer? __ret = __this.AdjustItem (indexMap, item);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to Java `adjustItem`, which takes an index map and an Integer item and returns an
		/// Integer. The `Register` attribute links it to the connector above.
		/// </summary>
		[global::Android.Runtime.Register ("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Ljava/lang/Integer;)Ljava/lang/Integer;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Ljava_lang_Integer_Handler")]
		protected unsafe virtual global::Java.Lang.Integer? AdjustItem (global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap? indexMap, global::Java.Lang.Integer? item)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((indexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) indexMap).Handle);
				__args [1] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// Calls the Java method by virtual dispatch, using the "name.signature" key to
				// find it in `_members`.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Ljava/lang/Integer;)Ljava/lang/Integer;", this, __args);
				// Wraps the returned reference, taking ownership of the local reference. A Java
				// null comes back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (indexMap);
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to a managed GetItemSize override, created once on first
		/// request.
		/// </summary>
		static Delegate cb_getItemSize_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetGetItemSize_Ljava_lang_Integer_Handler ()
		{
			if (cb_getItemSize_Ljava_lang_Integer_ == null)
				cb_getItemSize_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetItemSize_Ljava_lang_Integer_);
			return cb_getItemSize_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Returns the managed GetItemSize result to Java directly as a JNI int, so no reference
		/// conversion is needed.
		/// </summary>
		static int n_GetItemSize_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Integer? item = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_item, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetItemSize (item);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature `(Ljava/lang/Integer;)I`: takes an Integer and returns a Java int, read back
		/// through InvokeVirtualInt32Method.
		/// </summary>
		[global::Android.Runtime.Register ("getItemSize", "(Ljava/lang/Integer;)I", "GetGetItemSize_Ljava_lang_Integer_Handler")]
		protected unsafe virtual int GetItemSize (global::Java.Lang.Integer? item)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getItemSize.(Ljava/lang/Integer;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to a managed GetTocSection override.
		/// </summary>
		static Delegate cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
#pragma warning disable 0169
		static Delegate GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler ()
		{
			if (cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ == null)
				cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_);
			return cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
		}

		/// <summary>
		/// Resolves the dex argument from its handle, calls GetTocSection, and returns the section
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dex)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.Dex? dex = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex> (native_dex, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section __ret = __this.GetTocSection (dex);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the base's abstract lookup. It asks Java for the table-of-contents section of
		/// the given dex, with `TableOfContents$Section` being the nested Java class.
		/// </summary>
		[global::Android.Runtime.Register ("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
		protected unsafe override global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section GetTocSection (global::Com.Tencent.Tinker.Android.Dex.Dex? dex)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((dex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dex).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTocSection.(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", this, __args);
				// The `!` marks the result as non-null for the compiler only. Whatever Java
				// returns is passed through unchanged.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (dex);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to a managed RawNextItem override. The cache is keyed by
		/// the Java name `nextItem`.
		/// </summary>
		static Delegate cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
#pragma warning disable 0169
		static Delegate GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler ()
		{
			if (cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ == null)
				cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_);
			return cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
		}

		/// <summary>
		/// Bridges Java `nextItem` to the managed RawNextItem, passing the buffer wrapper found
		/// from its handle.
		/// </summary>
		static IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer? section = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer> (native_section, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Integer? __ret = __this.RawNextItem (section);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method `nextItem` is exposed here as RawNextItem. The base's NextItem override
		/// further down forwards to it.
		/// </summary>
		[global::Android.Runtime.Register ("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Ljava/lang/Integer;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
		protected unsafe virtual global::Java.Lang.Integer? RawNextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer? section)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((section == null) ? IntPtr.Zero : ((global::Java.Lang.Object) section).Handle);
				// Reads the next item from the given dex data buffer on the Java side. Its Integer
				// result is wrapped with ownership of the local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Ljava/lang/Integer;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (section);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to a managed WritePatchedItem override.
		/// </summary>
		static Delegate cb_writePatchedItem_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetWritePatchedItem_Ljava_lang_Integer_Handler ()
		{
			if (cb_writePatchedItem_Ljava_lang_Integer_ == null)
				cb_writePatchedItem_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WritePatchedItem_Ljava_lang_Integer_);
			return cb_writePatchedItem_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Passes the managed WritePatchedItem int result straight back to Java.
		/// </summary>
		static int n_WritePatchedItem_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_patchedItem)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.TypeIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Integer? patchedItem = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_patchedItem, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.WritePatchedItem (patchedItem);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature `(Ljava/lang/Integer;)I`: sends one Integer item to Java and returns the int
		/// that the Java method produces.
		/// </summary>
		[global::Android.Runtime.Register ("writePatchedItem", "(Ljava/lang/Integer;)I", "GetWritePatchedItem_Ljava_lang_Integer_Handler")]
		protected unsafe virtual int WritePatchedItem (global::Java.Lang.Integer? patchedItem)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((patchedItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedItem).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writePatchedItem.(Ljava/lang/Integer;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (patchedItem);
			}
		}

		/// <summary>
		/// Shared JNI member table for the class. Every property and method above uses it to find
		/// the Java class and its method IDs, so the class name string must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/TypeIdSectionPatchAlgorithm", typeof (TypeIdSectionPatchAlgorithm));

		/// <summary>
		/// Satisfies the base's object-typed WritePatchedItem. If `p0` is a `Java.Lang.Integer` it
		/// passes through unchanged; any other object becomes null through `as` and reaches Java as
		/// null.
		/// </summary>
		protected override int WritePatchedItem (global::Java.Lang.Object p0)
		{
			return WritePatchedItem (p0 as global::Java.Lang.Integer);
		}

		/// <summary>
		/// Same forwarding as above, for GetItemSize. A non-Integer argument is passed on as null.
		/// </summary>
		protected override int GetItemSize (global::Java.Lang.Object p0)
		{
			return GetItemSize (p0 as global::Java.Lang.Integer);
		}

		/// <summary>
		/// Satisfies the base's NextItem by returning RawNextItem's Integer as a plain
		/// `Java.Lang.Object`, so both names reach Java `nextItem`.
		/// </summary>
		protected override global::Java.Lang.Object? NextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer p0)
		{
			return RawNextItem (p0);
		}
	}
}

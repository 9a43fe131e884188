/*
 * Wraps a Java dex-patching class so that .NET code can create it and call its debug-info item
 * methods, and so that Java can call back into managed overrides. Each managed call packs its
 * arguments as JNI handles and invokes the Java method of the same name through the shared
 * `_members` lookup. It then converts the returned handle back into a managed wrapper. In the
 * other direction, each `n_` static method is a JNI entry point. It resolves the Java arguments
 * into managed peers and calls the matching virtual method, so a managed subclass can replace the
 * Java behavior. The untyped base overrides narrow `Java.Lang.Object` arguments to `DebugInfoItem`
 * and forward to the typed methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch {

	[global::Android.Runtime.Register ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/DebugInfoItemSectionPatchAlgorithm", DoNotGenerateAcw=true)]
	public partial class DebugInfoItemSectionPatchAlgorithm : Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm {

		/// <summary>
		/// Binds this wrapper to its Java class by JNI name; every constructor call, method
		/// invocation, `class_ref` and threshold value below resolves through this one shared
		/// instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/DebugInfoItemSectionPatchAlgorithm", typeof (DebugInfoItemSectionPatchAlgorithm));

		/// <summary>
		/// The `as` cast turns any argument that is not a `DebugInfoItem` into null, so the Java
		/// method receives a null reference instead of a type error.
		/// </summary>
		protected override int WritePatchedItem (global::Java.Lang.Object? p0)
		{
			return WritePatchedItem (p0 as global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem);
		}

		/// <summary>
		/// Same narrowing as above: a non-`DebugInfoItem` argument reaches Java's `getItemSize` as
		/// null.
		/// </summary>
		protected override int GetItemSize (global::Java.Lang.Object? p0)
		{
			return GetItemSize (p0 as global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem);
		}

		/// <summary>
		/// The Java `nextItem` is exposed as `RawNextItem` because this name already belongs to the
		/// base override with a `Java.Lang.Object` return type; the typed `DebugInfoItem` result is
		/// returned here unchanged.
		/// </summary>
		protected override global::Java.Lang.Object? NextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer? p0)
		{
			return RawNextItem (p0);
		}

		/// <summary>
		/// `new` hides the base class's `class_ref`, so code using this type gets the handle of
		/// this Java class rather than its parent's.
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
			// The runtime compares this class handle and `ThresholdType` against the instance's
			// actual type when it decides how to dispatch calls on this object.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; `transfer` says whether this
		/// wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected DebugInfoItemSectionPatchAlgorithm (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DebugInfoItemSectionPatchAlgorithm']/constructor[@name='DebugInfoItemSectionPatchAlgorithm' and count(parameter)=4 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.struct.DexPatchFile'] and parameter[2][@type='com.tencent.tinker.android.dex.Dex'] and parameter[3][@type='com.tencent.tinker.android.dex.Dex'] and parameter[4][@type='com.tencent.tinker.commons.dexpatcher.util.SparseIndexMap']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1062:Validate arguments of public methods", Justification = "Some methods don't expect to get null parameters")]
		public unsafe DebugInfoItemSectionPatchAlgorithm (global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFile, global::Com.Tencent.Tinker.Android.Dex.Dex oldDex, global::Com.Tencent.Tinker.Android.Dex.Dex patchedDex, global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap oldToPatchedIndexMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, for example when Java
			// constructed the object and activated this peer, so creating a second one must be
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot per Java constructor parameter, in signature order; a null managed
				// argument becomes `IntPtr.Zero`, which Java receives as null.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((oldDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldDex).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((patchedDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedDex).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue ((oldToPatchedIndexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldToPatchedIndexMap).Handle);
				// Passing `GetType()` lets the runtime pick the Java class that matches the
				// managed runtime type, so a managed subclass gets its own Java counterpart rather
				// than a plain instance of this class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", GetType (), __args);
				// The handle must be attached before `FinishCreateInstance` runs, so that any
				// callback made during Java construction finds this peer; `TransferLocalRef` hands
				// ownership of the returned local reference to the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", this, __args);
			} finally {
				// Keeps the argument wrappers reachable until the JNI call has finished, so their
				// Java references cannot be released while Java is still using the raw handles.
				global::System.GC.KeepAlive (patchFile);
				global::System.GC.KeepAlive (oldDex);
				global::System.GC.KeepAlive (patchedDex);
				global::System.GC.KeepAlive (oldToPatchedIndexMap);
			}
		}

		/// <summary>
		/// Caches the callback delegate so that it is built only once, on first request.
		/// </summary>
		static Delegate? cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_DebugInfoItem_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the `Register` attribute on `AdjustItem`; the runtime asks for it when it binds
		/// a managed subclass's override to the Java `adjustItem` method.
		/// </summary>
		static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_DebugInfoItem_Handler ()
		{
			if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_DebugInfoItem_ == null)
				cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_DebugInfoItem_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_DebugInfoItem_));
			return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_DebugInfoItem_;
		}

		/// <summary>
		/// Entry point for Java calls into managed code. The arguments are borrowed local
		/// references, hence `DoNotTransfer`, and the result must be a new local reference that
		/// Java then owns.
		/// </summary>
		static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_DebugInfoItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
		{
			DebugInfoItemSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<DebugInfoItemSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap? indexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (native_indexMap, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem? item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem> (native_item, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a managed override runs if one exists; otherwise the
			// base implementation below calls back into Java.
			var __ret = __this.AdjustItem (indexMap, item);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DebugInfoItemSectionPatchAlgorithm']/method[@name='adjustItem' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.util.AbstractIndexMap'] and parameter[2][@type='com.tencent.tinker.android.dex.DebugInfoItem']]"
		[global::Android.Runtime.Register ("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/DebugInfoItem;)Lcom/tencent/tinker/android/dex/DebugInfoItem;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_DebugInfoItem_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1062:Validate arguments of public methods", Justification = "Some methods don't expect to get null parameters")]
		unsafe protected virtual global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem? AdjustItem (global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap? indexMap, global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem? item)
		{
			// When the instance is a managed subclass, the invocation helper dispatches to this
			// Java class's method non-virtually, so calling the base from an override does not
			// loop back into the managed override.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((indexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) indexMap).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/DebugInfoItem;)Lcom/tencent/tinker/android/dex/DebugInfoItem;", this, __args);
				// Takes ownership of the returned local reference while wrapping it; a null Java
				// result gives a null managed value.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (indexMap);
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Cached delegate for the `getItemSize` callback, created lazily by the handler below.
		/// </summary>
		static Delegate? cb_getItemSize_Lcom_tencent_tinker_android_dex_DebugInfoItem_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the `Register` attribute on `GetItemSize`; the delegate is built
		/// once and reused.
		/// </summary>
		static Delegate GetGetItemSize_Lcom_tencent_tinker_android_dex_DebugInfoItem_Handler ()
		{
			if (cb_getItemSize_Lcom_tencent_tinker_android_dex_DebugInfoItem_ == null)
				cb_getItemSize_Lcom_tencent_tinker_android_dex_DebugInfoItem_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_I (n_GetItemSize_Lcom_tencent_tinker_android_dex_DebugInfoItem_));
			return cb_getItemSize_Lcom_tencent_tinker_android_dex_DebugInfoItem_;
		}

		/// <summary>
		/// The `int` result needs no handle conversion, so it goes back to Java as is.
		/// </summary>
		static int n_GetItemSize_Lcom_tencent_tinker_android_dex_DebugInfoItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			DebugInfoItemSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<DebugInfoItemSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem? item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem> (native_item, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch lets a managed override supply the size; without one, the call
			// reaches the Java method.
			int __ret = __this.GetItemSize (item);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DebugInfoItemSectionPatchAlgorithm']/method[@name='getItemSize' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.DebugInfoItem']]"
		[global::Android.Runtime.Register ("getItemSize", "(Lcom/tencent/tinker/android/dex/DebugInfoItem;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_DebugInfoItem_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1062:Validate arguments of public methods", Justification = "Some methods don't expect to get null parameters")]
		unsafe protected virtual int GetItemSize (global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem? item)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// Primitive return: no reference is created, so there is nothing to release or
				// wrap.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getItemSize.(Lcom/tencent/tinker/android/dex/DebugInfoItem;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Cached delegate for the `getTocSection` callback.
		/// </summary>
		static Delegate? cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the `Register` attribute on `GetTocSection`; it lazily builds and then reuses
		/// the marshaling delegate.
		/// </summary>
		static Delegate GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler ()
		{
			if (cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ == null)
				cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_));
			return cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
		}

		/// <summary>
		/// Resolves the borrowed `dex` reference and returns the section as a new local reference
		/// for Java.
		/// </summary>
		static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dex)
		{
			DebugInfoItemSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<DebugInfoItemSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.Dex? dex = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex> (native_dex, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.GetTocSection (dex);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the base declaration, which makes this the section lookup used for this item
		/// type; it forwards to the Java `getTocSection` of this class.
		/// </summary>
		[global::Android.Runtime.Register ("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1062:Validate arguments of public methods", Justification = "Some methods don't expect to get null parameters")]
		unsafe protected override global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section? GetTocSection (global::Com.Tencent.Tinker.Android.Dex.Dex? dex)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((dex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dex).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTocSection.(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", this, __args);
				// Wraps the returned `TableOfContents.Section`, taking ownership of its local
				// reference; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (dex);
			}
		}

		/// <summary>
		/// The field keeps the Java method name `nextItem`, while the handler and managed method
		/// use `RawNextItem`.
		/// </summary>
		static Delegate? cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// Registered for Java `nextItem`; overriding `RawNextItem` in a managed subclass is what
		/// routes Java's calls here.
		/// </summary>
		static Delegate GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler ()
		{
			if (cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ == null)
				cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_));
			return cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
		}

		/// <summary>
		/// `native_section` is the data buffer that Java reads items from; it is only borrowed, so
		/// `DoNotTransfer` is used.
		/// </summary>
		static IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
		{
			DebugInfoItemSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<DebugInfoItemSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer? section = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer> (native_section, JniHandleOwnership.DoNotTransfer);
			// The result, possibly null, is returned to Java as a fresh local reference.
			var __ret = __this.RawNextItem (section);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DebugInfoItemSectionPatchAlgorithm']/method[@name='nextItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.io.DexDataBuffer']]"
		[global::Android.Runtime.Register ("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/DebugInfoItem;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1062:Validate arguments of public methods", Justification = "Some methods don't expect to get null parameters")]
		unsafe protected virtual global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem? RawNextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer? section)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((section == null) ? IntPtr.Zero : ((global::Java.Lang.Object) section).Handle);
				// Asks Java to read the next debug-info item from `section`, using the signature
				// of the typed `nextItem`.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/DebugInfoItem;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (section);
			}
		}

		/// <summary>
		/// Cached delegate for the `writePatchedItem` callback.
		/// </summary>
		static Delegate? cb_writePatchedItem_Lcom_tencent_tinker_android_dex_DebugInfoItem_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the `Register` attribute on `WritePatchedItem`; the delegate is built only on
		/// first use.
		/// </summary>
		static Delegate GetWritePatchedItem_Lcom_tencent_tinker_android_dex_DebugInfoItem_Handler ()
		{
			if (cb_writePatchedItem_Lcom_tencent_tinker_android_dex_DebugInfoItem_ == null)
				cb_writePatchedItem_Lcom_tencent_tinker_android_dex_DebugInfoItem_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_I (n_WritePatchedItem_Lcom_tencent_tinker_android_dex_DebugInfoItem_));
			return cb_writePatchedItem_Lcom_tencent_tinker_android_dex_DebugInfoItem_;
		}

		/// <summary>
		/// Java passes the patched item as a borrowed reference; the managed wrapper does not take
		/// ownership of it.
		/// </summary>
		static int n_WritePatchedItem_Lcom_tencent_tinker_android_dex_DebugInfoItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_patchedItem)
		{
			DebugInfoItemSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<DebugInfoItemSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem? patchedItem = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem> (native_patchedItem, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a managed override of `WritePatchedItem` replaces the Java write;
			// the `int` result goes back to Java unchanged.
			int __ret = __this.WritePatchedItem (patchedItem);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='DebugInfoItemSectionPatchAlgorithm']/method[@name='writePatchedItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.DebugInfoItem']]"
		[global::Android.Runtime.Register ("writePatchedItem", "(Lcom/tencent/tinker/android/dex/DebugInfoItem;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_DebugInfoItem_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1062:Validate arguments of public methods", Justification = "Some methods don't expect to get null parameters")]
		unsafe protected virtual int WritePatchedItem (global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem? patchedItem)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((patchedItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedItem).Handle);
				// Returns the Java method's `int` result directly.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writePatchedItem.(Lcom/tencent/tinker/android/dex/DebugInfoItem;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (patchedItem);
			}
		}

	}
}

/*
 * Exposes a Java dex patch algorithm that works on FieldId items to managed code, as a subclass of
 * DexSectionPatchAlgorithm. Calls from C# turn their arguments into JNI values and invoke the Java
 * method virtually through the shared _members table. The static n_ callbacks let Java reach
 * managed overrides of adjustItem, getItemSize, getTocSection, nextItem and writePatchedItem. The
 * untyped base-class overrides narrow a Java.Lang.Object argument to FieldId and forward it to the
 * typed virtual methods. An instance either wraps an existing Java object or creates a new one
 * from a patch file, two Dex objects and an index map.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='FieldIdSectionPatchAlgorithm']"
	[global::Android.Runtime.Register ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/FieldIdSectionPatchAlgorithm", DoNotGenerateAcw=true)]
	public class FieldIdSectionPatchAlgorithm : global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm {


		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='FieldIdSectionPatchAlgorithm']/method[@name='writePatchedItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.AnnotationsDirectory']]"
		[global::Android.Runtime.Register ("writePatchedItem", "(Lcom/tencent/tinker/android/dex/AnnotationsDirectory;)I", "")]
		protected override int WritePatchedItem (global::Java.Lang.Object p0)
		{
			// Narrows the untyped item before forwarding: a FieldId goes through unchanged, while
			// null or any other type reaches the typed overload as null, which then passes
			// IntPtr.Zero (Java null) to the Java method.
			return WritePatchedItem (p0 is global::Com.Tencent.Tinker.Android.Dex.FieldId ? (global::Com.Tencent.Tinker.Android.Dex.FieldId?) p0 : null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='FieldIdSectionPatchAlgorithm']/method[@name='getItemSize' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.AnnotationsDirectory']]"
		[global::Android.Runtime.Register ("getItemSize", "(Lcom/tencent/tinker/android/dex/AnnotationsDirectory;)I", "")]
		protected override int GetItemSize (global::Java.Lang.Object p0)
		{
			// Same narrowing as WritePatchedItem: only a FieldId survives the cast, and anything
			// else is forwarded as null, so the Java getItemSize receives a null item instead of a
			// cast failure here.
			return GetItemSize (p0 is global::Com.Tencent.Tinker.Android.Dex.FieldId ? (global::Com.Tencent.Tinker.Android.Dex.FieldId?) p0 : null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='FieldIdSectionPatchAlgorithm']/method[@name='nextItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.io.DexDataBuffer']]"
		[global::Android.Runtime.Register ("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Ljava/lang/Object;", "")]
		protected override global::Java.Lang.Object NextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer p0)
		{
			// Forwards to RawNextItem, which returns the typed FieldId; C# cannot overload two
			// methods that take the same DexDataBuffer and differ only in return type, so the
			// typed call lives under another name and its result is returned here as a plain
			// Java.Lang.Object.
			return RawNextItem (p0);
		}

		/// <summary>
		/// Pairs the Java class name with this managed type; every instance call, constructor call
		/// and class-handle lookup in this class goes through this single table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/FieldIdSectionPatchAlgorithm", typeof (FieldIdSectionPatchAlgorithm));

		/// <summary>
		/// Handle of the Java class object, read from the same peer type that _members resolves.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the class-wide table, so base-class code calling through JniPeerMembers uses
		/// this class's Java name and not the parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java class handle as the threshold class, taken from _members like
		/// class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports this managed type as the threshold type, paired with ThresholdClass above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without creating a new one; transfer states whether this
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected FieldIdSectionPatchAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object. The base call passes IntPtr.Zero, so no handle is set until
		/// the JNI creation below succeeds.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
		public unsafe FieldIdSectionPatchAlgorithm (global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFile, global::Com.Tencent.Tinker.Android.Dex.Dex oldDex, global::Com.Tencent.Tinker.Android.Dex.Dex patchedDex, global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap oldToPatchedIndexMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V";

			// A nonzero handle here means the Java object already exists and is bound to this
			// instance, so the method returns early and does not create a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Four slots, in the order of the constructor signature in __id; a null managed
				// argument becomes IntPtr.Zero, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
				__args [1] = new JniArgumentValue ((oldDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldDex).Handle);
				__args [2] = new JniArgumentValue ((patchedDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedDex).Handle);
				__args [3] = new JniArgumentValue ((oldToPatchedIndexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldToPatchedIndexMap).Handle);
				// The runtime type is passed rather than the static one, so a managed subclass is
				// created as that subclass. The returned local reference is handed to SetHandle
				// with TransferLocalRef, meaning this instance now owns it. Setting the handle
				// before FinishCreateInstance means the managed peer is already bound when
				// construction completes.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps each argument reachable until the JNI calls have returned, so a finalizer
				// cannot release a handle that was copied into __args while Java is still using
				// it.
				GC.KeepAlive (patchFile);
				GC.KeepAlive (oldDex);
				GC.KeepAlive (patchedDex);
				GC.KeepAlive (oldToPatchedIndexMap);
			}
		}

#pragma warning restore 169

#pragma warning disable 169
		/// <summary>
		/// Cached callback delegate, built at most once per process by the getter below and then
		/// reused.
		/// </summary>
		static Delegate? cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_FieldId_;

		/// <summary>
		/// Named in the Register attribute on AdjustItem, so Java-side dispatch to adjustItem can
		/// be routed to n_AdjustItem when a managed subclass overrides it. The null check makes
		/// later calls return the cached delegate.
		/// </summary>
		static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_FieldId_Handler ()
		{
			if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_FieldId_ == null)
				cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_FieldId_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_FieldId_));
			return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_FieldId_;
		}

		/// <summary>
		/// Entry point from Java: it resolves the receiver and both arguments to managed peers with
		/// DoNotTransfer, since Java still owns those references. It then calls the virtual
		/// AdjustItem so a managed override runs. Finally it returns a new local reference that
		/// Java takes over.
		/// </summary>
		static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_FieldId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.FieldIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var indexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (native_indexMap, JniHandleOwnership.DoNotTransfer);
			var item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.FieldId> (native_item, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AdjustItem (indexMap, item));
			return __ret;
		}
#pragma warning restore 169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='FieldIdSectionPatchAlgorithm']/method[@name='adjustItem' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.util.AbstractIndexMap'] and parameter[2][@type='com.tencent.tinker.android.dex.FieldId']]"
		[global::Android.Runtime.Register ("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/FieldId;)Lcom/tencent/tinker/android/dex/FieldId;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_FieldId_Handler")]
		protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.FieldId AdjustItem (global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap indexMap, global::Com.Tencent.Tinker.Android.Dex.FieldId item)
		{
			// The method key combines the Java name and signature; InvokeVirtualObjectMethod
			// dispatches virtually, so a Java subclass override is honored.
			const string __id = "adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/FieldId;)Lcom/tencent/tinker/android/dex/FieldId;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 is the index map and slot 1 the item, matching the parameter order in
				// __id; nulls are sent as IntPtr.Zero.
				__args [0] = new JniArgumentValue ((indexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) indexMap).Handle);
				__args [1] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The call returns a local reference that GetObject takes over with
				// TransferLocalRef, so no separate release is needed here; a Java null comes back
				// as null.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.FieldId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both arguments alive until after the invocation, for the same reason as in
				// the constructor.
				GC.KeepAlive (indexMap);
				GC.KeepAlive (item);
			}
		}

#pragma warning restore 169

#pragma warning disable 169
		/// <summary>
		/// Cached delegate for the getItemSize callback, filled lazily by the getter below.
		/// </summary>
		static Delegate? cb_getItemSize_Lcom_tencent_tinker_android_dex_FieldId_;

		/// <summary>
		/// Referenced by name from the Register attribute on GetItemSize; it builds the delegate
		/// once and returns the cached one after that.
		/// </summary>
		static Delegate GetGetItemSize_Lcom_tencent_tinker_android_dex_FieldId_Handler ()
		{
			if (cb_getItemSize_Lcom_tencent_tinker_android_dex_FieldId_ == null)
				cb_getItemSize_Lcom_tencent_tinker_android_dex_FieldId_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_I (n_GetItemSize_Lcom_tencent_tinker_android_dex_FieldId_));
			return cb_getItemSize_Lcom_tencent_tinker_android_dex_FieldId_;
		}

		/// <summary>
		/// Java-to-managed path for getItemSize: the receiver and item are resolved without taking
		/// ownership, and the int result is returned as is, so no handle conversion is needed.
		/// </summary>
		static int n_GetItemSize_Lcom_tencent_tinker_android_dex_FieldId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.FieldIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.FieldId> (native_item, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetItemSize (item);
			return __ret;
		}
#pragma warning restore 169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='FieldIdSectionPatchAlgorithm']/method[@name='getItemSize' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.FieldId']]"
		[global::Android.Runtime.Register ("getItemSize", "(Lcom/tencent/tinker/android/dex/FieldId;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_FieldId_Handler")]
		protected virtual unsafe int GetItemSize (global::Com.Tencent.Tinker.Android.Dex.FieldId item)
		{
			// Runs the Java getItemSize on the FieldId and returns its int directly, with no
			// object marshaling on the way back.
			const string __id = "getItemSize.(Lcom/tencent/tinker/android/dex/FieldId;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (item);
			}
		}

#pragma warning restore 169

#pragma warning disable 169
		/// <summary>
		/// Cached delegate for the getTocSection callback, filled on first request.
		/// </summary>
		static Delegate? cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;

		/// <summary>
		/// Named from the Register attribute on GetTocSection; it creates the delegate once and
		/// reuses it.
		/// </summary>
		static Delegate GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler ()
		{
			if (cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ == null)
				cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_));
			return cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
		}

		/// <summary>
		/// Java calls this for getTocSection on a managed peer; the Section from the virtual call
		/// is turned into a fresh local reference for Java to own.
		/// </summary>
		static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dex)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.FieldIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var dex = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex> (native_dex, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetTocSection (dex));
			return __ret;
		}
#pragma warning restore 169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='FieldIdSectionPatchAlgorithm']/method[@name='getTocSection' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.Dex']]"
		[global::Android.Runtime.Register ("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
		protected override unsafe global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section GetTocSection (global::Com.Tencent.Tinker.Android.Dex.Dex dex)
		{
			// Overrides the base-class method with a virtual JNI call, so the Java implementation
			// decides which table-of-contents section of the given Dex is returned.
			const string __id = "getTocSection.(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((dex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dex).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Section reference is taken over with TransferLocalRef; a null
				// reference from Java yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (dex);
			}
		}

#pragma warning restore 169

#pragma warning disable 169
		/// <summary>
		/// Backs the nextItem callback, but the getter and entry point below carry the RawNextItem
		/// name, matching the managed method they call.
		/// </summary>
		static Delegate? cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;

		/// <summary>
		/// Referenced from the Register attribute on RawNextItem; it builds the delegate lazily and
		/// caches it.
		/// </summary>
		static Delegate GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler ()
		{
			if (cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ == null)
				cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_));
			return cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
		}

		/// <summary>
		/// Java-to-managed path for nextItem: it resolves the receiver and buffer without taking
		/// ownership, calls the virtual RawNextItem and hands the FieldId back as a new local
		/// reference.
		/// </summary>
		static IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.FieldIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var section = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer> (native_section, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RawNextItem (section));
			return __ret;
		}
#pragma warning restore 169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='FieldIdSectionPatchAlgorithm']/method[@name='nextItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.io.DexDataBuffer']]"
		[global::Android.Runtime.Register ("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/FieldId;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
		protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.FieldId RawNextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer section)
		{
			// The Java method is nextItem with a FieldId return type; NextItem above routes
			// through this method, so both the typed and untyped entry points reach the same Java
			// call.
			const string __id = "nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/FieldId;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The buffer is passed by handle only; Java reads from the buffer object this
				// handle refers to.
				__args [0] = new JniArgumentValue ((section == null) ? IntPtr.Zero : ((global::Java.Lang.Object) section).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.FieldId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (section);
			}
		}

#pragma warning restore 169

#pragma warning disable 169
		/// <summary>
		/// Cached delegate for the writePatchedItem callback, created on first use.
		/// </summary>
		static Delegate? cb_writePatchedItem_Lcom_tencent_tinker_android_dex_FieldId_;

		/// <summary>
		/// Named from the Register attribute on WritePatchedItem; it creates the delegate at most
		/// once and returns the cached value afterward.
		/// </summary>
		static Delegate GetWritePatchedItem_Lcom_tencent_tinker_android_dex_FieldId_Handler ()
		{
			if (cb_writePatchedItem_Lcom_tencent_tinker_android_dex_FieldId_ == null)
				cb_writePatchedItem_Lcom_tencent_tinker_android_dex_FieldId_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_I (n_WritePatchedItem_Lcom_tencent_tinker_android_dex_FieldId_));
			return cb_writePatchedItem_Lcom_tencent_tinker_android_dex_FieldId_;
		}

		/// <summary>
		/// Java-to-managed path for writePatchedItem: it resolves the peers without owning them,
		/// calls the virtual WritePatchedItem and returns its int result unchanged.
		/// </summary>
		static int n_WritePatchedItem_Lcom_tencent_tinker_android_dex_FieldId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_patchedItem)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.FieldIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var patchedItem = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.FieldId> (native_patchedItem, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.WritePatchedItem (patchedItem);
			return __ret;
		}
#pragma warning restore 169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='FieldIdSectionPatchAlgorithm']/method[@name='writePatchedItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.FieldId']]"
		[global::Android.Runtime.Register ("writePatchedItem", "(Lcom/tencent/tinker/android/dex/FieldId;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_FieldId_Handler")]
		protected virtual unsafe int WritePatchedItem (global::Com.Tencent.Tinker.Android.Dex.FieldId patchedItem)
		{
			// Sends the FieldId to the Java writePatchedItem and returns the int it produces; the
			// untyped override at the top of the class funnels into this method.
			const string __id = "writePatchedItem.(Lcom/tencent/tinker/android/dex/FieldId;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((patchedItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedItem).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the item reachable until Java has finished using its handle.
				GC.KeepAlive (patchedItem);
			}
		}

	}
}

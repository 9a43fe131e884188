/*
 * Exposes a Java patch-algorithm class for AnnotationsDirectory items to .NET in both directions.
 * Managed calls to AdjustItem, GetItemSize, GetTocSection, RawNextItem and WritePatchedItem pack
 * their arguments as JNI handles and invoke the Java virtual method through the shared _members
 * table. Java calls go the other way: each Register attribute names a handler getter, which lazily
 * builds and caches a delegate to a static n_ callback that unwraps the handles and calls the
 * managed virtual method. The constructor creates and attaches the Java object first, and the
 * instance methods rely on that handle.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Tencent.Tinker.Android.Dex.IO;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='AnnotationsDirectorySectionPatchAlgorithm']"
	[global::Android.Runtime.Register ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/AnnotationsDirectorySectionPatchAlgorithm", DoNotGenerateAcw=true)]
	public partial class AnnotationsDirectorySectionPatchAlgorithm : global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm {
		/// <summary>
		/// Holds the JNI class name and the managed type. Every member below resolves Java methods
		/// and the class handle through this one static instance, so the name must match the Java
		/// class registered on the type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/AnnotationsDirectorySectionPatchAlgorithm", typeof (AnnotationsDirectorySectionPatchAlgorithm));

		/// <summary>
		/// Raw JNI handle of the Java class; it hides the base class's member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class's machinery this class's member table, so lookups use this Java
		/// class rather than the parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this reports this exact class so the runtime can tell an
		/// instance of this type from a managed subclass when it chooses how to dispatch.
		/// </summary>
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
		/// Wraps a Java object that already exists instead of creating one; transfer tells whether
		/// the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected AnnotationsDirectorySectionPatchAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='AnnotationsDirectorySectionPatchAlgorithm']/constructor[@name='AnnotationsDirectorySectionPatchAlgorithm' and count(parameter)=4 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.struct.DexPatchFile'] and parameter[2][@type='com.tencent.tinker.android.dex.Dex'] and parameter[3][@type='com.tencent.tinker.android.dex.Dex'] and parameter[4][@type='com.tencent.tinker.commons.dexpatcher.util.SparseIndexMap']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
		public unsafe AnnotationsDirectorySectionPatchAlgorithm (global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFile, global::Com.Tencent.Tinker.Android.Dex.Dex oldDex, global::Com.Tencent.Tinker.Android.Dex.Dex patchedDex, global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap oldToPatchedIndexMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the four-argument Java constructor. It is used both to start and to
			// finish creation, so it must match the Java parameter types exactly.
			const string __id = "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V";

			// A non-zero handle means a Java object is already attached to this instance, so
			// another Java object is not created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Four JNI argument slots on the stack, one for each constructor parameter; a null
				// argument is sent as a zero handle, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
				__args [1] = new JniArgumentValue ((oldDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldDex).Handle);
				__args [2] = new JniArgumentValue ((patchedDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedDex).Handle);
				__args [3] = new JniArgumentValue ((oldToPatchedIndexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldToPatchedIndexMap).Handle);
				// The runtime type is passed so that a managed subclass can get its own Java
				// counterpart. SetHandle takes ownership of the returned local reference before
				// FinishCreateInstance completes the sequence.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps each argument wrapper reachable until the JNI call has returned, so its
				// handle cannot be released while Java still uses it; this runs even if creation
				// throws.
				global::System.GC.KeepAlive (patchFile);
				global::System.GC.KeepAlive (oldDex);
				global::System.GC.KeepAlive (patchedDex);
				global::System.GC.KeepAlive (oldToPatchedIndexMap);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of adjustItem. It stays null until the handler
		/// getter first runs and is then reused.
		/// </summary>
		static Delegate cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in AdjustItem's Register attribute, this supplies the callback
		/// Java uses to reach the managed AdjustItem. Only the first call creates the delegate.
		/// </summary>
		static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_Handler ()
		{
			if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ == null)
				cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_);
			return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_;
		}

		/// <summary>
		/// Turns the raw handles into managed wrappers without taking ownership, since Java still
		/// owns them, then calls the virtual AdjustItem so that an override runs; a zero handle
		/// becomes null.
		/// </summary>
		static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
		{
			AnnotationsDirectorySectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<AnnotationsDirectorySectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap indexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (native_indexMap, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory> (native_item, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory __ret = __this.AdjustItem (indexMap, item);
			// Converts the result into a new local reference for Java to own; a null result is
			// returned as a zero handle.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='AnnotationsDirectorySectionPatchAlgorithm']/method[@name='adjustItem' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.util.AbstractIndexMap'] and parameter[2][@type='com.tencent.tinker.android.dex.AnnotationsDirectory']]"
		[global::Android.Runtime.Register ("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/AnnotationsDirectory;)Lcom/tencent/tinker/android/dex/AnnotationsDirectory;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_Handler")]
		protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory AdjustItem (global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap indexMap, global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory item)
		{
			// Calls Java adjustItem on this object with the index map and the item. The method key
			// is the name plus the JNI signature, and GetObject takes over the result's local
			// reference, wrapping it or giving null for a zero handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((indexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) indexMap).Handle);
				__args [1] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/AnnotationsDirectory;)Lcom/tencent/tinker/android/dex/AnnotationsDirectory;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (indexMap);
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Cached callback for Java calls of getItemSize, built once by the getter below.
		/// </summary>
		static Delegate cb_getItemSize_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_;
#pragma warning disable 0169
		static Delegate GetGetItemSize_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_Handler ()
		{
			if (cb_getItemSize_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ == null)
				cb_getItemSize_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetItemSize_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_);
			return cb_getItemSize_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_;
		}

		/// <summary>
		/// Unwraps the item without taking ownership and calls the virtual GetItemSize; the int
		/// result needs no handle conversion and is returned as it is.
		/// </summary>
		static int n_GetItemSize_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			AnnotationsDirectorySectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<AnnotationsDirectorySectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory> (native_item, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetItemSize (item);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='AnnotationsDirectorySectionPatchAlgorithm']/method[@name='getItemSize' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.AnnotationsDirectory']]"
		[global::Android.Runtime.Register ("getItemSize", "(Lcom/tencent/tinker/android/dex/AnnotationsDirectory;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_Handler")]
		protected virtual unsafe int GetItemSize (global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory item)
		{
			// Asks Java getItemSize for the size of one item. The Java.Lang.Object overload of
			// GetItemSize forwards here after its cast.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getItemSize.(Lcom/tencent/tinker/android/dex/AnnotationsDirectory;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Cached callback for Java calls of getTocSection.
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
		/// Unwraps the Dex handle, calls GetTocSection, and hands the section back to Java as a
		/// fresh local reference.
		/// </summary>
		static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dex)
		{
			AnnotationsDirectorySectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<AnnotationsDirectorySectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.Dex dex = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex> (native_dex, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section __ret = __this.GetTocSection (dex);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='AnnotationsDirectorySectionPatchAlgorithm']/method[@name='getTocSection' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.Dex']]"
		[global::Android.Runtime.Register ("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
		protected override unsafe global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section GetTocSection (global::Com.Tencent.Tinker.Android.Dex.Dex dex)
		{
			// Unlike the other methods, this one overrides the base class member, so calls to the
			// base GetTocSection reach Java getTocSection, which returns the table-of-contents
			// section for the given dex.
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
		/// Cached callback for Java calls of nextItem, which the managed side exposes as
		/// RawNextItem.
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
		/// Unwraps the buffer handle without taking ownership and returns the item that RawNextItem
		/// reads as a new local reference; a null item becomes a zero handle.
		/// </summary>
		static IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
		{
			AnnotationsDirectorySectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<AnnotationsDirectorySectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer section = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer> (native_section, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory __ret = __this.RawNextItem (section);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='AnnotationsDirectorySectionPatchAlgorithm']/method[@name='nextItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.io.DexDataBuffer']]"
		[global::Android.Runtime.Register ("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/AnnotationsDirectory;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
		protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory RawNextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer section)
		{
			// Invokes Java nextItem on the given buffer and wraps the returned
			// AnnotationsDirectory. The untyped NextItem override forwards here, so the base
			// class's NextItem calls end up in this method.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((section == null) ? IntPtr.Zero : ((global::Java.Lang.Object) section).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/AnnotationsDirectory;", this, __args);
				// TransferLocalRef lets the wrapper take over Java's local reference, so the
				// reference is not left open after the call.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (section);
			}
		}

		/// <summary>
		/// Cached callback for Java calls of writePatchedItem.
		/// </summary>
		static Delegate cb_writePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_;
#pragma warning disable 0169
		static Delegate GetWritePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_Handler ()
		{
			if (cb_writePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ == null)
				cb_writePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WritePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_);
			return cb_writePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_;
		}

		/// <summary>
		/// Unwraps the item and calls the virtual WritePatchedItem, returning its int directly to
		/// Java.
		/// </summary>
		static int n_WritePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_patchedItem)
		{
			AnnotationsDirectorySectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<AnnotationsDirectorySectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory patchedItem = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory> (native_patchedItem, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.WritePatchedItem (patchedItem);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='AnnotationsDirectorySectionPatchAlgorithm']/method[@name='writePatchedItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.AnnotationsDirectory']]"
		[global::Android.Runtime.Register ("writePatchedItem", "(Lcom/tencent/tinker/android/dex/AnnotationsDirectory;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_Handler")]
		protected virtual unsafe int WritePatchedItem (global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory patchedItem)
		{
			// Calls Java writePatchedItem with the item and returns its int result. The
			// Java.Lang.Object overload forwards here and passes null when its argument is not an
			// AnnotationsDirectory.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((patchedItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedItem).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writePatchedItem.(Lcom/tencent/tinker/android/dex/AnnotationsDirectory;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (patchedItem);
			}
		}

	}
}

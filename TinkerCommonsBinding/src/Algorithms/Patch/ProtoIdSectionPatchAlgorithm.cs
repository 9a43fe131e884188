/*
 * Lets .NET code use a Java dex-patching class that handles proto ID items, and lets Java call
 * back into .NET code. Calls from .NET (the constructor, AdjustItem, GetItemSize, GetTocSection,
 * RawNextItem, WritePatchedItem) pack their arguments as JNI values and invoke the Java method by
 * its name and signature. Calls from Java go through the static n_ callbacks, which the
 * Get...Handler methods hand to the runtime; each callback finds the managed object and calls the
 * matching virtual method, so managed overrides run. All paths share the static _members table.
 * The constructor must create the Java object before any instance method is used.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ProtoIdSectionPatchAlgorithm']"
	[global::Android.Runtime.Register ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/ProtoIdSectionPatchAlgorithm", DoNotGenerateAcw=true)]
	public class ProtoIdSectionPatchAlgorithm : global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ProtoIdSectionPatchAlgorithm']/method[@name='writePatchedItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.ProtoId']]"
		// Return type is already provided in base Java type.
		[Register ("writePatchedItem", "(Lcom/tencent/tinker/android/dex/ProtoId;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_ProtoId_Handler")]
    	protected override int WritePatchedItem (global::Java.Lang.Object p0)
		{
			// C# picks the more specific ProtoId overload here, so this does not recurse. Because
			// the cast uses "as", an argument that is not a ProtoId reaches Java as null instead
			// of throwing.
			return WritePatchedItem (p0 as global::Com.Tencent.Tinker.Android.Dex.ProtoId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ProtoIdSectionPatchAlgorithm']/method[@name='getItemSize' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.ProtoId']]"
		// Return type is already provided in base Java type.
		[Register ("getItemSize", "(Lcom/tencent/tinker/android/dex/ProtoId;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_ProtoId_Handler")]
    	protected override int GetItemSize (global::Java.Lang.Object p0)
		{
			// Same pattern as WritePatchedItem: the ProtoId overload is chosen, and a non-ProtoId
			// argument becomes null.
			return GetItemSize (p0 as global::Com.Tencent.Tinker.Android.Dex.ProtoId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ProtoIdSectionPatchAlgorithm']/method[@name='nextItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.io.DexDataBuffer']]"
		// Return type is already provided in base Java type.
		[Register ("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/ProtoId;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
    	protected override global::Java.Lang.Object NextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer p0)
		{
			// Lets callers that expect a plain Java.Lang.Object get the item typed as ProtoId from
			// RawNextItem.
			return RawNextItem (p0);
		}

		/// <summary>
		/// Links the JNI class name to this managed type. Every constructor and method call below
		/// looks up its Java method ID through this one shared table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/ProtoIdSectionPatchAlgorithm", typeof (ProtoIdSectionPatchAlgorithm));

		/// <summary>
		/// Hides the base class's class_ref so that code in this assembly gets the JNI class handle
		/// for this Java class, not for its parent.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base Java.Lang.Object uses ThresholdClass and ThresholdType to choose between
		/// virtual and non-virtual dispatch. They must name this class, or calls from a managed
		/// subclass could loop back into its own override.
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
		/// Wraps a Java object that already exists instead of creating one. The transfer value says
		/// whether this wrapper takes ownership of the reference it is given, and so whether it
		/// must release it.
		/// </summary>
		protected ProtoIdSectionPatchAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ProtoIdSectionPatchAlgorithm']/constructor[@name='ProtoIdSectionPatchAlgorithm' and count(parameter)=4 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.struct.DexPatchFile'] and parameter[2][@type='com.tencent.tinker.android.dex.Dex'] and parameter[3][@type='com.tencent.tinker.android.dex.Dex'] and parameter[4][@type='com.tencent.tinker.commons.dexpatcher.util.SparseIndexMap']]"
		[Register (".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
		public unsafe ProtoIdSectionPatchAlgorithm (global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFile, global::Com.Tencent.Tinker.Android.Dex.Dex oldDex, global::Com.Tencent.Tinker.Android.Dex.Dex patchedDex, global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap oldToPatchedIndexMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this instance. Creating a
			// second one would leave two Java objects for one managed peer, so construction stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Null arguments become a zero handle, which Java receives as null. The four slots
				// follow the order of the constructor signature string, so a change to one needs
				// the same change to the other.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((patchFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFile).Handle);
				__args [1] = new JniArgumentValue ((oldDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldDex).Handle);
				__args [2] = new JniArgumentValue ((patchedDex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedDex).Handle);
				__args [3] = new JniArgumentValue ((oldToPatchedIndexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldToPatchedIndexMap).Handle);
				// Passing GetType() rather than this class lets a managed subclass get its own
				// Java type created. Creation is split into two calls so the handle is bound to
				// this instance before the Java constructor finishes, and any virtual calls Java
				// makes during construction can reach this object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", GetType (), __args);
				// TransferLocalRef gives this instance ownership of the new local reference, so
				// the caller must not free it again.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", this, __args);
			} finally {
				// Keeps each argument's managed wrapper alive until the JNI call has returned.
				// Without this, a finalizer could release a handle that Java is still reading.
				global::System.GC.KeepAlive (patchFile);
				global::System.GC.KeepAlive (oldDex);
				global::System.GC.KeepAlive (patchedDex);
				global::System.GC.KeepAlive (oldToPatchedIndexMap);
			}
		}

		/// <summary>
		/// Cached delegate for the adjustItem callback. It is built on first request and reused on
		/// later requests.
		/// </summary>
		static Delegate cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ProtoId_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the name in the Register attribute on AdjustItem
		/// and uses the delegate it returns to route Java's adjustItem calls into managed code.
		/// </summary>
		static Delegate GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ProtoId_Handler ()
		{
			if (cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ProtoId_ == null)
				cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ProtoId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ProtoId_);
			return cb_adjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ProtoId_;
		}

		/// <summary>
		/// Runs when Java calls adjustItem on an object that has a managed peer. The handles belong
		/// to the JNI caller, so the wrappers are looked up with DoNotTransfer and do not take
		/// ownership.
		/// </summary>
		static IntPtr n_AdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ProtoId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indexMap, IntPtr native_item)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ProtoIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ProtoIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap indexMap = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (native_indexMap, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.ProtoId item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ProtoId> (native_item, JniHandleOwnership.DoNotTransfer);
			// Calling the virtual AdjustItem runs a managed override if one exists. The result is
			// turned into a new local reference that Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.AdjustItem (indexMap, item));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ProtoIdSectionPatchAlgorithm']/method[@name='adjustItem' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.commons.dexpatcher.util.AbstractIndexMap'] and parameter[2][@type='com.tencent.tinker.android.dex.ProtoId']]"
		[Register ("adjustItem", "(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/ProtoId;)Lcom/tencent/tinker/android/dex/ProtoId;", "GetAdjustItem_Lcom_tencent_tinker_commons_dexpatcher_util_AbstractIndexMap_Lcom_tencent_tinker_android_dex_ProtoId_Handler")]
		protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.ProtoId AdjustItem (global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap indexMap, global::Com.Tencent.Tinker.Android.Dex.ProtoId item)
		{
			// Handles the two arguments the same way as the constructor: a null argument becomes a
			// zero handle, and KeepAlive holds each wrapper until the call returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((indexMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) indexMap).Handle);
				__args [1] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// Called on a managed subclass, this reaches this class's Java implementation
				// non-virtually rather than looping back into the subclass override. Otherwise it
				// is an ordinary virtual Java call.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjustItem.(Lcom/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap;Lcom/tencent/tinker/android/dex/ProtoId;)Lcom/tencent/tinker/android/dex/ProtoId;", this, __args);
				// The wrapper takes ownership of the returned local reference and releases it, so
				// the reference does not build up in the JNI local frame.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ProtoId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (indexMap);
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Cached delegate for the getItemSize callback, built on first request.
		/// </summary>
		static Delegate cb_getItemSize_Lcom_tencent_tinker_android_dex_ProtoId_;
#pragma warning disable 0169
		static Delegate GetGetItemSize_Lcom_tencent_tinker_android_dex_ProtoId_Handler ()
		{
			if (cb_getItemSize_Lcom_tencent_tinker_android_dex_ProtoId_ == null)
				cb_getItemSize_Lcom_tencent_tinker_android_dex_ProtoId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetItemSize_Lcom_tencent_tinker_android_dex_ProtoId_);
			return cb_getItemSize_Lcom_tencent_tinker_android_dex_ProtoId_;
		}

		/// <summary>
		/// Java passes the receiver and the item as handles. The int result goes straight back to
		/// Java without any handle conversion.
		/// </summary>
		static int n_GetItemSize_Lcom_tencent_tinker_android_dex_ProtoId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ProtoIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ProtoIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.ProtoId item = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ProtoId> (native_item, JniHandleOwnership.DoNotTransfer);
			return __this.GetItemSize (item);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ProtoIdSectionPatchAlgorithm']/method[@name='getItemSize' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.ProtoId']]"
		[Register ("getItemSize", "(Lcom/tencent/tinker/android/dex/ProtoId;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_ProtoId_Handler")]
		protected virtual unsafe int GetItemSize (global::Com.Tencent.Tinker.Android.Dex.ProtoId item)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// Returns Java's int size for the item, or the size from a managed override when
				// this is called on a managed subclass.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getItemSize.(Lcom/tencent/tinker/android/dex/ProtoId;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// Cached delegate for the getTocSection callback, built on first request.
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
		/// Routes Java's getTocSection call through the managed override chain. The returned
		/// Section is handed back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dex)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ProtoIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ProtoIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.Dex dex = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex> (native_dex, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetTocSection (dex));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ProtoIdSectionPatchAlgorithm']/method[@name='getTocSection' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.Dex']]"
		[Register ("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
		protected override unsafe global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section GetTocSection (global::Com.Tencent.Tinker.Android.Dex.Dex dex)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((dex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dex).Handle);
				// The method key joins the Java name and the JNI signature. The signature names
				// the nested TableOfContents$Section class that the Java method returns.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTocSection.(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", this, __args);
				// The wrapper takes ownership of the returned local reference, as in AdjustItem.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (dex);
			}
		}

		/// <summary>
		/// Cached delegate for the nextItem callback. Its names use RawNextItem because the managed
		/// method for Java's nextItem is called RawNextItem, which leaves the name NextItem free
		/// for the Java.Lang.Object override above.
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
		/// Java passes the DexDataBuffer it is reading from. The ProtoId that the managed method
		/// returns goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_section)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ProtoIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ProtoIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer section = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer> (native_section, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RawNextItem (section));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ProtoIdSectionPatchAlgorithm']/method[@name='nextItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.io.DexDataBuffer']]"
		[Register ("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/ProtoId;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
		protected virtual unsafe global::Com.Tencent.Tinker.Android.Dex.ProtoId RawNextItem (global::Com.Tencent.Tinker.Android.Dex.IO.DexDataBuffer section)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((section == null) ? IntPtr.Zero : ((global::Java.Lang.Object) section).Handle);
				// Runs Java's nextItem to read one ProtoId from the buffer. Any change this makes
				// to the buffer's read position happens on the Java side.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/ProtoId;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ProtoId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (section);
			}
		}

		/// <summary>
		/// Cached delegate for the writePatchedItem callback, built on first request.
		/// </summary>
		static Delegate cb_writePatchedItem_Lcom_tencent_tinker_android_dex_ProtoId_;
#pragma warning disable 0169
		static Delegate GetWritePatchedItem_Lcom_tencent_tinker_android_dex_ProtoId_Handler ()
		{
			if (cb_writePatchedItem_Lcom_tencent_tinker_android_dex_ProtoId_ == null)
				cb_writePatchedItem_Lcom_tencent_tinker_android_dex_ProtoId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_WritePatchedItem_Lcom_tencent_tinker_android_dex_ProtoId_);
			return cb_writePatchedItem_Lcom_tencent_tinker_android_dex_ProtoId_;
		}

		/// <summary>
		/// Converts the item handle to a ProtoId wrapper without taking ownership. The int that
		/// WritePatchedItem returns is passed back to Java unchanged.
		/// </summary>
		static int n_WritePatchedItem_Lcom_tencent_tinker_android_dex_ProtoId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_patchedItem)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ProtoIdSectionPatchAlgorithm __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.ProtoIdSectionPatchAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Tinker.Android.Dex.ProtoId patchedItem = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ProtoId> (native_patchedItem, JniHandleOwnership.DoNotTransfer);
			return __this.WritePatchedItem (patchedItem);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.algorithms.patch']/class[@name='ProtoIdSectionPatchAlgorithm']/method[@name='writePatchedItem' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.ProtoId']]"
		[Register ("writePatchedItem", "(Lcom/tencent/tinker/android/dex/ProtoId;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_ProtoId_Handler")]
		protected virtual unsafe int WritePatchedItem (global::Com.Tencent.Tinker.Android.Dex.ProtoId patchedItem)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((patchedItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchedItem).Handle);
				// Returns the int from Java's writePatchedItem, or from a managed override when
				// this is called on a managed subclass. A null item reaches Java as null.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("writePatchedItem.(Lcom/tencent/tinker/android/dex/ProtoId;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (patchedItem);
			}
		}

	}
}

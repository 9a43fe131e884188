/*
 * Exposes to .NET a Java patch-algorithm class for the string-data section of a dex file, and
 * forwards every call across JNI. The base-class overrides take plain Object arguments, cast them
 * to StringData and pass them to typed virtual methods. Those methods call the Java method by name
 * and signature through the shared _members table. Each Java-callable method also has a static n_
 * callback and a lazily cached delegate, named in its Register attribute, so Java code can reach a
 * managed subclass override. Instance calls use this object's handle, so they depend on the peer
 * set up by one of the two constructors.
 */
using Com.Tencent.Tinker.Android.Dex;
using Com.Tencent.Tinker.Android.Dex.IO;
using Com.Tencent.Tinker.Commons.Dexpatcher.Struct;
using Com.Tencent.Tinker.Commons.Dexpatcher.Util;
using Java.Lang;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch
{
	[global::Android.Runtime.Register("com/tencent/tinker/commons/dexpatcher/algorithms/patch/StringDataSectionPatchAlgorithm", DoNotGenerateAcw = true)]
	public class StringDataSectionPatchAlgorithm : DexSectionPatchAlgorithm
	{
		/// <summary>
		/// Caches the JNI class reference and method lookups for the registered Java class, and
		/// every invoke, class_ref, ThresholdClass and ThresholdType below reads from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/tencent/tinker/commons/dexpatcher/algorithms/patch/StringDataSectionPatchAlgorithm", typeof(StringDataSectionPatchAlgorithm));

		/// <summary>
		/// Each of these four fields holds one marshalling delegate. Its Get...Handler method
		/// creates the delegate on the first request and returns the same instance after that.
		/// </summary>
		static System.Delegate? cb_getItemSize_Lcom_tencent_tinker_android_dex_StringData_;
		static System.Delegate? cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
		static System.Delegate? cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
		static System.Delegate? cb_writePatchedItem_Lcom_tencent_tinker_android_dex_StringData_;

		/// <summary>
		/// The `as` cast turns a non-StringData argument into null, and the null-forgiving operator
		/// only silences the warning. That null reaches the typed overload, which sends a zero
		/// handle to Java.
		/// </summary>
		protected override int WritePatchedItem(Object? p0)
						=> WritePatchedItem((p0 as StringData)!);

		/// <summary>
		/// Uses the same cast as WritePatchedItem, so a wrong-typed or null argument also reaches
		/// Java as a zero handle.
		/// </summary>
		protected override int GetItemSize(Object? p0)
						=> GetItemSize((p0 as StringData)!);

		/// <summary>
		/// The typed method must use another name because C# cannot overload on return type alone
		/// with the same parameter list. Its StringData result is returned here as the base's
		/// Object.
		/// </summary>
		protected override Object NextItem(DexDataBuffer? p0)
						=> RawNextItem(p0);

		internal static System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer decides whether this wrapper takes ownership
		/// of the given reference.
		/// </summary>
		protected StringDataSectionPatchAlgorithm(System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register(".ctor", "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V", "")]
		public unsafe StringDataSectionPatchAlgorithm(DexPatchFile? patchFile, global::Com.Tencent.Tinker.Android.Dex.Dex? oldDex, global::Com.Tencent.Tinker.Android.Dex.Dex? patchedDex, SparseIndexMap? oldToPatchedIndexMap) : base(System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The JNI signature lists four object parameters and a void return, and it must match
			// the Java constructor exactly or the lookup fails.
			const string __id = "(Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/util/SparseIndexMap;)V";

			// Skips creating a second Java object when this instance already has a peer handle.
			if (Handle != System.IntPtr.Zero)
				return;

			try {
				// Each null argument becomes a zero handle, which Java receives as null.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[4];
				__args[0] = new global::Java.Interop.JniArgumentValue(patchFile == null ? System.IntPtr.Zero : patchFile.Handle);
				__args[1] = new global::Java.Interop.JniArgumentValue(oldDex == null ? System.IntPtr.Zero : oldDex.Handle);
				__args[2] = new global::Java.Interop.JniArgumentValue(patchedDex == null ? System.IntPtr.Zero : patchedDex.Handle);
				__args[3] = new global::Java.Interop.JniArgumentValue(oldToPatchedIndexMap == null ? System.IntPtr.Zero : oldToPatchedIndexMap.Handle);
				// SetHandle sits between the start and finish calls, so the wrapper is bound to
				// the new Java object before creation completes. TransferLocalRef hands the
				// returned local reference over to this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
				SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			} finally {
				// Keeps the managed wrappers reachable until the JNI call has used their handles,
				// including when the call throws.
				System.GC.KeepAlive(patchFile);
				System.GC.KeepAlive(oldDex);
				System.GC.KeepAlive(patchedDex);
				System.GC.KeepAlive(oldToPatchedIndexMap);
			}
		}

		/// <summary>
		/// The Register attribute on GetItemSize names this method, which returns the cached
		/// delegate that routes Java calls to n_GetItemSize.
		/// </summary>
		static System.Delegate GetGetItemSize_Lcom_tencent_tinker_android_dex_StringData_Handler()
		{
			if (cb_getItemSize_Lcom_tencent_tinker_android_dex_StringData_ == null)
				cb_getItemSize_Lcom_tencent_tinker_android_dex_StringData_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_I(n_GetItemSize_Lcom_tencent_tinker_android_dex_StringData_));
			return cb_getItemSize_Lcom_tencent_tinker_android_dex_StringData_;
		}

		/// <summary>
		/// Runs when Java calls getItemSize. It looks up the wrappers for the receiver and the
		/// argument without taking ownership (DoNotTransfer), then calls the virtual method so a
		/// managed override runs.
		/// </summary>
		static int n_GetItemSize_Lcom_tencent_tinker_android_dex_StringData_(System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_item)
		{
			var __this = global::Java.Lang.Object.GetObject<StringDataSectionPatchAlgorithm>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var item = global::Java.Lang.Object.GetObject<StringData>(native_item, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.GetItemSize(item!);
		}

		[global::Android.Runtime.Register("getItemSize", "(Lcom/tencent/tinker/android/dex/StringData;)I", "GetGetItemSize_Lcom_tencent_tinker_android_dex_StringData_Handler")]
		protected virtual unsafe int GetItemSize(StringData? item)
		{
			// The id joins the Java method name and its signature, and the member table resolves
			// and caches the method from it.
			const string __id = "getItemSize.(Lcom/tencent/tinker/android/dex/StringData;)I";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
				__args[0] = new global::Java.Interop.JniArgumentValue(item == null ? System.IntPtr.Zero : item.Handle);
				// The call is virtual on the Java side, so a Java subclass implementation is
				// chosen from the object's runtime class.
				return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
			} finally {
				System.GC.KeepAlive(item);
			}
		}

		/// <summary>
		/// Caches and returns the delegate that routes Java calls to n_GetTocSection.
		/// </summary>
		static System.Delegate GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler()
		{
			if (cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ == null)
				cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_));
			return cb_getTocSection_Lcom_tencent_tinker_android_dex_Dex_;
		}

		static System.IntPtr n_GetTocSection_Lcom_tencent_tinker_android_dex_Dex_(System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_dex)
		{
			var __this = global::Java.Lang.Object.GetObject<StringDataSectionPatchAlgorithm>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var dex = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Dex>(native_dex, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Turns the managed Section result into a new local JNI reference, because Java
			// expects an object handle as the return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.GetTocSection(dex!));
		}

		[global::Android.Runtime.Register("getTocSection", "(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;", "GetGetTocSection_Lcom_tencent_tinker_android_dex_Dex_Handler")]
		protected override unsafe global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section GetTocSection(global::Com.Tencent.Tinker.Android.Dex.Dex? dex)
		{
			const string __id = "getTocSection.(Lcom/tencent/tinker/android/dex/Dex;)Lcom/tencent/tinker/android/dex/TableOfContents$Section;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
				__args[0] = new global::Java.Interop.JniArgumentValue(dex == null ? System.IntPtr.Zero : dex.Handle);
				// The call returns a local reference, which the next line hands to a wrapper with
				// TransferLocalRef so the wrapper releases it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				System.GC.KeepAlive(dex);
			}
		}

		/// <summary>
		/// Its name differs from the Java method nextItem because the managed method is
		/// RawNextItem, and the Register attribute below links the two.
		/// </summary>
		static System.Delegate GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler()
		{
			if (cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ == null)
				cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_));
			return cb_nextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_;
		}

		/// <summary>
		/// Runs when Java calls nextItem. It dispatches to RawNextItem and returns the StringData
		/// as a local reference for Java.
		/// </summary>
		static System.IntPtr n_RawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_(System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_section)
		{
			var __this = global::Java.Lang.Object.GetObject<StringDataSectionPatchAlgorithm>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var section = global::Java.Lang.Object.GetObject<DexDataBuffer>(native_section, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.RawNextItem(section));
		}

		[global::Android.Runtime.Register("nextItem", "(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/StringData;", "GetRawNextItem_Lcom_tencent_tinker_android_dex_io_DexDataBuffer_Handler")]
		protected virtual unsafe StringData RawNextItem(DexDataBuffer? section)
		{
			// The Java signature returns StringData, so RawNextItem can keep that type while
			// NextItem widens it to Object.
			const string __id = "nextItem.(Lcom/tencent/tinker/android/dex/io/DexDataBuffer;)Lcom/tencent/tinker/android/dex/StringData;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
				__args[0] = new global::Java.Interop.JniArgumentValue(section == null ? System.IntPtr.Zero : section.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				// The null-forgiving operator does not guard against a null result. If Java
				// returns null, GetObject gets a zero handle and that value passes through
				// unchecked.
				return global::Java.Lang.Object.GetObject<StringData>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				System.GC.KeepAlive(section);
			}
		}

		/// <summary>
		/// Caches and returns the delegate that routes Java calls to n_WritePatchedItem.
		/// </summary>
		static System.Delegate GetWritePatchedItem_Lcom_tencent_tinker_android_dex_StringData_Handler()
		{
			if (cb_writePatchedItem_Lcom_tencent_tinker_android_dex_StringData_ == null)
				cb_writePatchedItem_Lcom_tencent_tinker_android_dex_StringData_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_I(n_WritePatchedItem_Lcom_tencent_tinker_android_dex_StringData_));
			return cb_writePatchedItem_Lcom_tencent_tinker_android_dex_StringData_;
		}

		/// <summary>
		/// Runs when Java calls writePatchedItem. It looks up the wrappers without taking ownership
		/// and returns the int from the virtual WritePatchedItem.
		/// </summary>
		static int n_WritePatchedItem_Lcom_tencent_tinker_android_dex_StringData_(System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_patchedItem)
		{
			var __this = global::Java.Lang.Object.GetObject<StringDataSectionPatchAlgorithm>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var patchedItem = global::Java.Lang.Object.GetObject<StringData>(native_patchedItem, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.WritePatchedItem(patchedItem!);
		}

		[global::Android.Runtime.Register("writePatchedItem", "(Lcom/tencent/tinker/android/dex/StringData;)I", "GetWritePatchedItem_Lcom_tencent_tinker_android_dex_StringData_Handler")]
		protected virtual unsafe int WritePatchedItem(StringData? patchedItem)
		{
			// The int result is passed back to the caller unchanged, and its meaning is defined on
			// the Java side.
			const string __id = "writePatchedItem.(Lcom/tencent/tinker/android/dex/StringData;)I";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
				__args[0] = new global::Java.Interop.JniArgumentValue(patchedItem == null ? System.IntPtr.Zero : patchedItem.Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
			} finally {
				// Keeps patchedItem alive until Java has finished with its handle.
				System.GC.KeepAlive(patchedItem);
			}
		}
	}
}

/*
 * Exposes a Java index-map class to managed code through JNI, and lets managed subclasses override
 * its methods. Each public method packs its int arguments into a stack array and calls the Java
 * method of the same name through the shared _members table, using a name-plus-signature key.
 * Adjust calls return Java's int, while map and mark calls return nothing. For calls coming from
 * Java, each Register attribute names a handler getter whose cached delegate reaches a static n_
 * method, which finds the managed wrapper and calls the virtual member. The public constructor
 * creates a Java object only when no handle is bound yet.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Util
{
	/// <summary>
	/// <para>SparseIndexMap is a simple data class to record indicies to be deleted. <c>com.tencent.tinker.commons.dexpatcher.util.SparseIndexMap</c></para>
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/tinker/commons/dexpatcher/util/SparseIndexMap", DoNotGenerateAcw=true)]
	public class SparseIndexMap : global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap {
		/// <summary>
		/// Returns the JNI class handle held by _members, the same handle ThresholdClass returns.
		/// Both rely on _members being initialized before any member of this type is used.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from the debugger and from editor completion. The runtime reads this property to
		/// find the method tables for this exact type, so any level that binds its own Java class
		/// returns its own members here rather than the base's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)] 
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the binding base which Java class and which managed
		/// type this wrapper level stands for. Both values come from _members, so they stay in step
		/// with the class path and typeof(SparseIndexMap) given there.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object: the runtime calls this when a Java reference must appear
		/// as a SparseIndexMap. The transfer value states whether this wrapper takes over the
		/// reference or leaves it with the caller. No Java constructor runs on this path.
		/// </summary>
		protected SparseIndexMap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Binds the Java no-argument constructor, whose JNI signature is ()V.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SparseIndexMap () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the base constructor already bound a Java object, as when
			// Java created the instance and activated this managed peer. Creating another object
			// here would leave two Java objects behind one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than typeof(SparseIndexMap) lets a managed subclass
				// allocate an instance of its own Java counterpart class, so that Java calls reach
				// its overrides of the virtual members below.
				var __v = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef gives the new local reference to this wrapper, which then owns
				// it. The handle has to be set before FinishCreateInstance, because that call runs
				// the Java constructor on this object.
				SetHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the ()V constructor on the object allocated by StartCreateInstance,
				// completing the two-step creation.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate that lets Java reach n_AdjustAnnotationOffset_I. It stays null until
		/// the first handler request and is then reused for every later one.
		/// </summary>
		static Delegate cb_adjustAnnotationOffset_I;
#pragma warning disable 0169
		/// <summary>
		/// Found by the name string in the Register attribute on AdjustAnnotationOffset, never
		/// called directly from C#. Renaming it without changing that string breaks calls from Java
		/// into managed overrides.
		/// </summary>
		static Delegate GetAdjustAnnotationOffset_IHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the static method so that a managed exception
			// is handled at the JNI boundary instead of unwinding through Java frames. The cast
			// fixes the native shape: two pointers (environment and Java this) plus one int in,
			// and an int out.
			if (cb_adjustAnnotationOffset_I == null)
				cb_adjustAnnotationOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AdjustAnnotationOffset_I);
			return cb_adjustAnnotationOffset_I;
		}

		/// <summary>
		/// Runs when Java calls adjustAnnotationOffset on an object whose managed type overrides
		/// it. GetObject with DoNotTransfer finds or creates the managed wrapper without taking
		/// ownership of native__this, which the JNI frame keeps.
		/// </summary>
		static int n_AdjustAnnotationOffset_I (IntPtr jnienv, IntPtr native__this, int annotationOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch reaches the most derived managed override, and its int becomes the
			// Java method's return value.
			return __this.AdjustAnnotationOffset (annotationOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java adjustAnnotationOffset and returns its int unchanged. For an input of 40,
		/// the single argument slot holds 40, and the result is whatever the Java side computes for
		/// it.
		/// </summary>
		[global::Android.Runtime.Register ("adjustAnnotationOffset", "(I)I", "GetAdjustAnnotationOffset_IHandler")]
		public override unsafe int AdjustAnnotationOffset (int annotationOffset)
		{
			const string __id = "adjustAnnotationOffset.(I)I";

			try {
				// There is one slot per Java parameter. The stackalloc array lives on this call's
				// stack and is released on return, so no heap allocation happens per call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (annotationOffset);
				// Routed through the instance-method table of _members, which resolves the Java
				// method from the key and calls it on this object's handle.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls into AdjustAnnotationSetOffset overrides; it is created
		/// at most once per successful null check.
		/// </summary>
		static Delegate cb_adjustAnnotationSetOffset_I;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by the name given in the Register attribute of AdjustAnnotationSetOffset. Keep
		/// that string and this method name identical.
		/// </summary>
		static Delegate GetAdjustAnnotationSetOffset_IHandler ()
		{
			if (cb_adjustAnnotationSetOffset_I == null)
				cb_adjustAnnotationSetOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AdjustAnnotationSetOffset_I);
			return cb_adjustAnnotationSetOffset_I;
		}

		/// <summary>
		/// Recovers the managed wrapper from the raw Java object pointer and returns the override's
		/// int to Java.
		/// </summary>
		static int n_AdjustAnnotationSetOffset_I (IntPtr jnienv, IntPtr native__this, int annotationSetOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdjustAnnotationSetOffset (annotationSetOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards one int to the Java adjustAnnotationSetOffset and returns Java's int as is. For
		/// an input of 12, slot 0 holds 12.
		/// </summary>
		[global::Android.Runtime.Register ("adjustAnnotationSetOffset", "(I)I", "GetAdjustAnnotationSetOffset_IHandler")]
		public override unsafe int AdjustAnnotationSetOffset (int annotationSetOffset)
		{
			const string __id = "adjustAnnotationSetOffset.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (annotationSetOffset);
				// InvokeVirtualInt32Method is the int-returning variant. A Java method with
				// another return type would need the matching invoke call and a changed signature.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate behind GetAdjustAnnotationSetRefListOffset_IHandler, shared by all
		/// instances because it is static.
		/// </summary>
		static Delegate cb_adjustAnnotationSetRefListOffset_I;
#pragma warning disable 0169
		/// <summary>
		/// The runtime asks for this handler by the name in the Register attribute when it binds
		/// the Java method to a managed override.
		/// </summary>
		static Delegate GetAdjustAnnotationSetRefListOffset_IHandler ()
		{
			if (cb_adjustAnnotationSetRefListOffset_I == null)
				cb_adjustAnnotationSetRefListOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AdjustAnnotationSetRefListOffset_I);
			return cb_adjustAnnotationSetRefListOffset_I;
		}

		/// <summary>
		/// Java-to-managed path: it resolves the wrapper for native__this, then lets the virtual
		/// call choose the override.
		/// </summary>
		static int n_AdjustAnnotationSetRefListOffset_I (IntPtr jnienv, IntPtr native__this, int annotationSetRefListOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdjustAnnotationSetRefListOffset (annotationSetRefListOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the offset to the Java adjustAnnotationSetRefListOffset through the one-slot
		/// array and returns the int it gives back, with no check or change on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("adjustAnnotationSetRefListOffset", "(I)I", "GetAdjustAnnotationSetRefListOffset_IHandler")]
		public override unsafe int AdjustAnnotationSetRefListOffset (int annotationSetRefListOffset)
		{
			// Signature (I)I: one int parameter and an int result, matching the stackalloc size of
			// 1 below.
			const string __id = "adjustAnnotationSetRefListOffset.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (annotationSetRefListOffset);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the adjustAnnotationsDirectoryOffset callback; it stays null until
		/// Java first needs the native entry point.
		/// </summary>
		static Delegate cb_adjustAnnotationsDirectoryOffset_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first use and returns the cached one afterwards. It is reached
		/// only through the name string in the Register attribute.
		/// </summary>
		static Delegate GetAdjustAnnotationsDirectoryOffset_IHandler ()
		{
			if (cb_adjustAnnotationsDirectoryOffset_I == null)
				cb_adjustAnnotationsDirectoryOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AdjustAnnotationsDirectoryOffset_I);
			return cb_adjustAnnotationsDirectoryOffset_I;
		}

		/// <summary>
		/// Called from Java. The managed object is found, not owned, because of DoNotTransfer, so
		/// the Java reference stays valid after return.
		/// </summary>
		static int n_AdjustAnnotationsDirectoryOffset_I (IntPtr jnienv, IntPtr native__this, int annotationsDirectoryOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdjustAnnotationsDirectoryOffset (annotationsDirectoryOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends annotationsDirectoryOffset to Java and returns the int result directly. A Java
		/// exception raised there propagates out of this method, since the empty finally catches
		/// nothing.
		/// </summary>
		[global::Android.Runtime.Register ("adjustAnnotationsDirectoryOffset", "(I)I", "GetAdjustAnnotationsDirectoryOffset_IHandler")]
		public override unsafe int AdjustAnnotationsDirectoryOffset (int annotationsDirectoryOffset)
		{
			const string __id = "adjustAnnotationsDirectoryOffset.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (annotationsDirectoryOffset);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the classDataOffset callback path.
		/// </summary>
		static Delegate cb_adjustClassDataOffset_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the other handlers: create once through JNINativeWrapper, then
		/// return the stored delegate.
		/// </summary>
		static Delegate GetAdjustClassDataOffset_IHandler ()
		{
			if (cb_adjustClassDataOffset_I == null)
				cb_adjustClassDataOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AdjustClassDataOffset_I);
			return cb_adjustClassDataOffset_I;
		}

		/// <summary>
		/// Entry from Java. The int result of the managed override is returned to the Java caller.
		/// </summary>
		static int n_AdjustClassDataOffset_I (IntPtr jnienv, IntPtr native__this, int classDataOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdjustClassDataOffset (classDataOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java adjustClassDataOffset with one int argument and returns its int unchanged.
		/// For an input of 0, slot 0 holds 0, and the Java result is returned.
		/// </summary>
		[global::Android.Runtime.Register ("adjustClassDataOffset", "(I)I", "GetAdjustClassDataOffset_IHandler")]
		public override unsafe int AdjustClassDataOffset (int classDataOffset)
		{
			// The name before the dot and the signature after it must both match the Java method,
			// or the lookup fails.
			const string __id = "adjustClassDataOffset.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (classDataOffset);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to adjustCodeOffset overrides.
		/// </summary>
		static Delegate cb_adjustCodeOffset_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AdjustCodeOffset. The attribute's third argument is
		/// this method's name, spelled exactly.
		/// </summary>
		static Delegate GetAdjustCodeOffset_IHandler ()
		{
			if (cb_adjustCodeOffset_I == null)
				cb_adjustCodeOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AdjustCodeOffset_I);
			return cb_adjustCodeOffset_I;
		}

		/// <summary>
		/// Finds the managed wrapper for the Java object and runs the most derived
		/// AdjustCodeOffset, returning its int.
		/// </summary>
		static int n_AdjustCodeOffset_I (IntPtr jnienv, IntPtr native__this, int codeOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdjustCodeOffset (codeOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards codeOffset to Java and returns the result as is; nothing on the managed side
		/// clamps or checks it.
		/// </summary>
		[global::Android.Runtime.Register ("adjustCodeOffset", "(I)I", "GetAdjustCodeOffset_IHandler")]
		public override unsafe int AdjustCodeOffset (int codeOffset)
		{
			const string __id = "adjustCodeOffset.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (codeOffset);
				// The int comes straight back from the Java method and is returned on the next
				// line.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the debug info item callback.
		/// </summary>
		static Delegate cb_adjustDebugInfoItemOffset_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the native-callable delegate once, wrapping n_AdjustDebugInfoItemOffset_I with
		/// the pointer, pointer, int to int shape.
		/// </summary>
		static Delegate GetAdjustDebugInfoItemOffset_IHandler ()
		{
			if (cb_adjustDebugInfoItemOffset_I == null)
				cb_adjustDebugInfoItemOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AdjustDebugInfoItemOffset_I);
			return cb_adjustDebugInfoItemOffset_I;
		}

		/// <summary>
		/// Java-side entry. native__this identifies the Java object, and the returned int goes back
		/// to Java.
		/// </summary>
		static int n_AdjustDebugInfoItemOffset_I (IntPtr jnienv, IntPtr native__this, int debugInfoItemOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdjustDebugInfoItemOffset (debugInfoItemOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java adjustDebugInfoItemOffset with one int and returns its int; this follows the
		/// same path as the other adjust members.
		/// </summary>
		[global::Android.Runtime.Register ("adjustDebugInfoItemOffset", "(I)I", "GetAdjustDebugInfoItemOffset_IHandler")]
		public override unsafe int AdjustDebugInfoItemOffset (int debugInfoItemOffset)
		{
			const string __id = "adjustDebugInfoItemOffset.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (debugInfoItemOffset);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the field id index callback.
		/// </summary>
		static Delegate cb_adjustFieldIdIndex_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler requested by name from the Register attribute of AdjustFieldIdIndex.
		/// </summary>
		static Delegate GetAdjustFieldIdIndex_IHandler ()
		{
			if (cb_adjustFieldIdIndex_I == null)
				cb_adjustFieldIdIndex_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AdjustFieldIdIndex_I);
			return cb_adjustFieldIdIndex_I;
		}

		/// <summary>
		/// Java calls arrive here. The parameter is named fieldIndex, and it is passed unchanged to
		/// AdjustFieldIdIndex.
		/// </summary>
		static int n_AdjustFieldIdIndex_I (IntPtr jnienv, IntPtr native__this, int fieldIndex)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdjustFieldIdIndex (fieldIndex);
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the offset members above, this one passes an index. The JNI shape is the same,
		/// (I)I, so for fieldIndex 3, slot 0 holds 3 and Java's int is returned.
		/// </summary>
		[global::Android.Runtime.Register ("adjustFieldIdIndex", "(I)I", "GetAdjustFieldIdIndex_IHandler")]
		public override unsafe int AdjustFieldIdIndex (int fieldIndex)
		{
			const string __id = "adjustFieldIdIndex.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (fieldIndex);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the method id index callback.
		/// </summary>
		static Delegate cb_adjustMethodIdIndex_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazy creation, guarded by a null check on the static field.
		/// </summary>
		static Delegate GetAdjustMethodIdIndex_IHandler ()
		{
			if (cb_adjustMethodIdIndex_I == null)
				cb_adjustMethodIdIndex_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AdjustMethodIdIndex_I);
			return cb_adjustMethodIdIndex_I;
		}

		/// <summary>
		/// Recovers the wrapper and calls the virtual AdjustMethodIdIndex, handing its int back to
		/// Java.
		/// </summary>
		static int n_AdjustMethodIdIndex_I (IntPtr jnienv, IntPtr native__this, int methodIndex)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdjustMethodIdIndex (methodIndex);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends methodIndex to Java adjustMethodIdIndex and returns its int unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("adjustMethodIdIndex", "(I)I", "GetAdjustMethodIdIndex_IHandler")]
		public override unsafe int AdjustMethodIdIndex (int methodIndex)
		{
			const string __id = "adjustMethodIdIndex.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (methodIndex);
				// The result variable holds Java's return value and is returned without
				// conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the proto id index callback.
		/// </summary>
		static Delegate cb_adjustProtoIdIndex_I;
#pragma warning disable 0169
		/// <summary>
		/// Reached by the name string in the Register attribute of AdjustProtoIdIndex.
		/// </summary>
		static Delegate GetAdjustProtoIdIndex_IHandler ()
		{
			if (cb_adjustProtoIdIndex_I == null)
				cb_adjustProtoIdIndex_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AdjustProtoIdIndex_I);
			return cb_adjustProtoIdIndex_I;
		}

		/// <summary>
		/// Java-to-managed bridge for adjustProtoIdIndex; the managed override's int is returned.
		/// </summary>
		static int n_AdjustProtoIdIndex_I (IntPtr jnienv, IntPtr native__this, int protoIndex)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdjustProtoIdIndex (protoIndex);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes protoIndex through a one-slot argument array to Java and returns the int it
		/// produces.
		/// </summary>
		[global::Android.Runtime.Register ("adjustProtoIdIndex", "(I)I", "GetAdjustProtoIdIndex_IHandler")]
		public override unsafe int AdjustProtoIdIndex (int protoIndex)
		{
			const string __id = "adjustProtoIdIndex.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (protoIndex);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the static values offset callback.
		/// </summary>
		static Delegate cb_adjustStaticValuesOffset_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request only and reuses it afterwards.
		/// </summary>
		static Delegate GetAdjustStaticValuesOffset_IHandler ()
		{
			if (cb_adjustStaticValuesOffset_I == null)
				cb_adjustStaticValuesOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AdjustStaticValuesOffset_I);
			return cb_adjustStaticValuesOffset_I;
		}

		/// <summary>
		/// Entry from Java; staticValuesOffset is forwarded unchanged to the virtual member.
		/// </summary>
		static int n_AdjustStaticValuesOffset_I (IntPtr jnienv, IntPtr native__this, int staticValuesOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdjustStaticValuesOffset (staticValuesOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards staticValuesOffset to Java adjustStaticValuesOffset and returns its int with no
		/// managed processing.
		/// </summary>
		[global::Android.Runtime.Register ("adjustStaticValuesOffset", "(I)I", "GetAdjustStaticValuesOffset_IHandler")]
		public override unsafe int AdjustStaticValuesOffset (int staticValuesOffset)
		{
			const string __id = "adjustStaticValuesOffset.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (staticValuesOffset);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the string index callback.
		/// </summary>
		static Delegate cb_adjustStringIndex_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of AdjustStringIndex.
		/// </summary>
		static Delegate GetAdjustStringIndex_IHandler ()
		{
			if (cb_adjustStringIndex_I == null)
				cb_adjustStringIndex_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AdjustStringIndex_I);
			return cb_adjustStringIndex_I;
		}

		/// <summary>
		/// Wraps native__this without taking ownership and returns the result of AdjustStringIndex
		/// to Java.
		/// </summary>
		static int n_AdjustStringIndex_I (IntPtr jnienv, IntPtr native__this, int stringIndex)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdjustStringIndex (stringIndex);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("adjustStringIndex", "(I)I", "GetAdjustStringIndex_IHandler")]
		public override unsafe int AdjustStringIndex (int stringIndex)
		{
			const string __id = "adjustStringIndex.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (stringIndex);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the type id index callback.
		/// </summary>
		static Delegate cb_adjustTypeIdIndex_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates and keeps the delegate for n_AdjustTypeIdIndex_I.
		/// </summary>
		static Delegate GetAdjustTypeIdIndex_IHandler ()
		{
			if (cb_adjustTypeIdIndex_I == null)
				cb_adjustTypeIdIndex_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AdjustTypeIdIndex_I);
			return cb_adjustTypeIdIndex_I;
		}

		/// <summary>
		/// Java-side entry; it runs the most derived AdjustTypeIdIndex and returns its int.
		/// </summary>
		static int n_AdjustTypeIdIndex_I (IntPtr jnienv, IntPtr native__this, int typeIdIndex)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdjustTypeIdIndex (typeIdIndex);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends typeIdIndex to Java and returns Java's int unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("adjustTypeIdIndex", "(I)I", "GetAdjustTypeIdIndex_IHandler")]
		public override unsafe int AdjustTypeIdIndex (int typeIdIndex)
		{
			const string __id = "adjustTypeIdIndex.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (typeIdIndex);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the type list offset callback, the last of the adjust group.
		/// </summary>
		static Delegate cb_adjustTypeListOffset_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute of AdjustTypeListOffset.
		/// </summary>
		static Delegate GetAdjustTypeListOffset_IHandler ()
		{
			if (cb_adjustTypeListOffset_I == null)
				cb_adjustTypeListOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_AdjustTypeListOffset_I);
			return cb_adjustTypeListOffset_I;
		}

		/// <summary>
		/// Bridges Java calls to the virtual AdjustTypeListOffset and returns its int.
		/// </summary>
		static int n_AdjustTypeListOffset_I (IntPtr jnienv, IntPtr native__this, int typeListOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdjustTypeListOffset (typeListOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards typeListOffset to Java and returns its int. This is the last override of the
		/// base's adjust members; the map and mark members below are declared virtual at this level
		/// instead.
		/// </summary>
		[global::Android.Runtime.Register ("adjustTypeListOffset", "(I)I", "GetAdjustTypeListOffset_IHandler")]
		public override unsafe int AdjustTypeListOffset (int typeListOffset)
		{
			const string __id = "adjustTypeListOffset.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (typeListOffset);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the first of the map members, which take two ints and return nothing.
		/// </summary>
		static Delegate cb_mapAnnotationOffset_II;
#pragma warning disable 0169
		/// <summary>
		/// The delegate shape is _JniMarshal_PPII_V: two pointers and two ints in, no result,
		/// matching the (II)V signature.
		/// </summary>
		static Delegate GetMapAnnotationOffset_IIHandler ()
		{
			if (cb_mapAnnotationOffset_II == null)
				cb_mapAnnotationOffset_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_MapAnnotationOffset_II);
			return cb_mapAnnotationOffset_II;
		}

		/// <summary>
		/// Called from Java with an old and a new offset. Both are passed in order to the managed
		/// MapAnnotationOffset, and nothing is returned.
		/// </summary>
		static void n_MapAnnotationOffset_II (IntPtr jnienv, IntPtr native__this, int oldOffset, int newOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MapAnnotationOffset (oldOffset, newOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Declared virtual rather than override, so this member is introduced at this level and
		/// subclasses can override it; Java reaches such overrides through the handler above.
		/// </summary>
		[global::Android.Runtime.Register ("mapAnnotationOffset", "(II)V", "GetMapAnnotationOffset_IIHandler")]
		public virtual unsafe void MapAnnotationOffset (int oldOffset, int newOffset)
		{
			// (II)V: two ints in, void out. The argument order in the array must follow this
			// signature.
			const string __id = "mapAnnotationOffset.(II)V";

			try {
				// Two slots: the old offset goes first and the new one second. Swapping them would
				// send the pair to Java reversed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (oldOffset);
				__args [1] = new JniArgumentValue (newOffset);
				// The void variant is used because the Java method returns nothing, so there is no
				// result to pass back.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the annotation set pair callback.
		/// </summary>
		static Delegate cb_mapAnnotationSetOffset_II;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_MapAnnotationSetOffset_I in a two-int, void native delegate.
		/// </summary>
		static Delegate GetMapAnnotationSetOffset_IIHandler ()
		{
			if (cb_mapAnnotationSetOffset_II == null)
				cb_mapAnnotationSetOffset_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_MapAnnotationSetOffset_II);
			return cb_mapAnnotationSetOffset_II;
		}

		/// <summary>
		/// Java-side entry. oldOffset and newOffset keep their order when passed to the managed
		/// member.
		/// </summary>
		static void n_MapAnnotationSetOffset_II (IntPtr jnienv, IntPtr native__this, int oldOffset, int newOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MapAnnotationSetOffset (oldOffset, newOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the pair to Java mapAnnotationSetOffset. For MapAnnotationSetOffset(100, 60), slot
		/// 0 holds 100 and slot 1 holds 60.
		/// </summary>
		[global::Android.Runtime.Register ("mapAnnotationSetOffset", "(II)V", "GetMapAnnotationSetOffset_IIHandler")]
		public virtual unsafe void MapAnnotationSetOffset (int oldOffset, int newOffset)
		{
			const string __id = "mapAnnotationSetOffset.(II)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (oldOffset);
				__args [1] = new JniArgumentValue (newOffset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the annotation set ref list pair callback.
		/// </summary>
		static Delegate cb_mapAnnotationSetRefListOffset_II;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of MapAnnotationSetRefListOffset.
		/// </summary>
		static Delegate GetMapAnnotationSetRefListOffset_IIHandler ()
		{
			if (cb_mapAnnotationSetRefListOffset_II == null)
				cb_mapAnnotationSetRefListOffset_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_MapAnnotationSetRefListOffset_II);
			return cb_mapAnnotationSetRefListOffset_II;
		}

		/// <summary>
		/// Finds the wrapper for native__this and forwards both offsets to the virtual member.
		/// </summary>
		static void n_MapAnnotationSetRefListOffset_II (IntPtr jnienv, IntPtr native__this, int oldOffset, int newOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MapAnnotationSetRefListOffset (oldOffset, newOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes oldOffset then newOffset to the Java method; nothing is returned or checked on
		/// the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("mapAnnotationSetRefListOffset", "(II)V", "GetMapAnnotationSetRefListOffset_IIHandler")]
		public virtual unsafe void MapAnnotationSetRefListOffset (int oldOffset, int newOffset)
		{
			const string __id = "mapAnnotationSetRefListOffset.(II)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (oldOffset);
				__args [1] = new JniArgumentValue (newOffset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the annotations directory pair callback.
		/// </summary>
		static Delegate cb_mapAnnotationsDirectoryOffset_II;
#pragma warning disable 0169
		/// <summary>
		/// Created once, then returned from the static field on later requests.
		/// </summary>
		static Delegate GetMapAnnotationsDirectoryOffset_IIHandler ()
		{
			if (cb_mapAnnotationsDirectoryOffset_II == null)
				cb_mapAnnotationsDirectoryOffset_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_MapAnnotationsDirectoryOffset_II);
			return cb_mapAnnotationsDirectoryOffset_II;
		}

		/// <summary>
		/// Bridges a Java mapAnnotationsDirectoryOffset call to a managed override.
		/// </summary>
		static void n_MapAnnotationsDirectoryOffset_II (IntPtr jnienv, IntPtr native__this, int oldOffset, int newOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MapAnnotationsDirectoryOffset (oldOffset, newOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Packs the two offsets into a two-slot stack array, old first, and calls the Java void
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("mapAnnotationsDirectoryOffset", "(II)V", "GetMapAnnotationsDirectoryOffset_IIHandler")]
		public virtual unsafe void MapAnnotationsDirectoryOffset (int oldOffset, int newOffset)
		{
			const string __id = "mapAnnotationsDirectoryOffset.(II)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (oldOffset);
				__args [1] = new JniArgumentValue (newOffset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the class data pair callback.
		/// </summary>
		static Delegate cb_mapClassDataOffset_II;
#pragma warning disable 0169
		/// <summary>
		/// Reached only through its name in the Register attribute of MapClassDataOffset.
		/// </summary>
		static Delegate GetMapClassDataOffset_IIHandler ()
		{
			if (cb_mapClassDataOffset_II == null)
				cb_mapClassDataOffset_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_MapClassDataOffset_II);
			return cb_mapClassDataOffset_II;
		}

		/// <summary>
		/// Java entry; both ints are handed on unchanged.
		/// </summary>
		static void n_MapClassDataOffset_II (IntPtr jnienv, IntPtr native__this, int oldOffset, int newOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MapClassDataOffset (oldOffset, newOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the old and new class data offsets to Java in that order.
		/// </summary>
		[global::Android.Runtime.Register ("mapClassDataOffset", "(II)V", "GetMapClassDataOffset_IIHandler")]
		public virtual unsafe void MapClassDataOffset (int oldOffset, int newOffset)
		{
			const string __id = "mapClassDataOffset.(II)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (oldOffset);
				__args [1] = new JniArgumentValue (newOffset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the code offset pair callback.
		/// </summary>
		static Delegate cb_mapCodeOffset_II;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_MapCodeOffset_I in a native-callable delegate on first use.
		/// </summary>
		static Delegate GetMapCodeOffset_IIHandler ()
		{
			if (cb_mapCodeOffset_II == null)
				cb_mapCodeOffset_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_MapCodeOffset_II);
			return cb_mapCodeOffset_II;
		}

		/// <summary>
		/// Recovers the managed object and calls MapCodeOffset with the two offsets.
		/// </summary>
		static void n_MapCodeOffset_II (IntPtr jnienv, IntPtr native__this, int oldOffset, int newOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MapCodeOffset (oldOffset, newOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends oldOffset and newOffset to Java mapCodeOffset as two int arguments.
		/// </summary>
		[global::Android.Runtime.Register ("mapCodeOffset", "(II)V", "GetMapCodeOffset_IIHandler")]
		public virtual unsafe void MapCodeOffset (int oldOffset, int newOffset)
		{
			const string __id = "mapCodeOffset.(II)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (oldOffset);
				__args [1] = new JniArgumentValue (newOffset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the debug info item pair callback.
		/// </summary>
		static Delegate cb_mapDebugInfoItemOffset_II;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of MapDebugInfoItemOffset.
		/// </summary>
		static Delegate GetMapDebugInfoItemOffset_IIHandler ()
		{
			if (cb_mapDebugInfoItemOffset_II == null)
				cb_mapDebugInfoItemOffset_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_MapDebugInfoItemOffset_II);
			return cb_mapDebugInfoItemOffset_II;
		}

		/// <summary>
		/// Java-to-managed bridge for the debug info offset pair.
		/// </summary>
		static void n_MapDebugInfoItemOffset_II (IntPtr jnienv, IntPtr native__this, int oldOffset, int newOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MapDebugInfoItemOffset (oldOffset, newOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes both offsets to Java; the call returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("mapDebugInfoItemOffset", "(II)V", "GetMapDebugInfoItemOffset_IIHandler")]
		public virtual unsafe void MapDebugInfoItemOffset (int oldOffset, int newOffset)
		{
			const string __id = "mapDebugInfoItemOffset.(II)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (oldOffset);
				__args [1] = new JniArgumentValue (newOffset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the field id pair callback. This group takes indices, not offsets,
		/// but has the same (II)V shape.
		/// </summary>
		static Delegate cb_mapFieldIds_II;
#pragma warning disable 0169
		/// <summary>
		/// Lazily created delegate for n_MapFieldIds_II.
		/// </summary>
		static Delegate GetMapFieldIds_IIHandler ()
		{
			if (cb_mapFieldIds_II == null)
				cb_mapFieldIds_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_MapFieldIds_II);
			return cb_mapFieldIds_II;
		}

		/// <summary>
		/// Java entry carrying oldIndex and newIndex, passed in that order.
		/// </summary>
		static void n_MapFieldIds_II (IntPtr jnienv, IntPtr native__this, int oldIndex, int newIndex)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MapFieldIds (oldIndex, newIndex);
		}
#pragma warning restore 0169

		/// <summary>
		/// For MapFieldIds(4, 2), slot 0 holds 4 and slot 1 holds 2 before the Java mapFieldIds
		/// call.
		/// </summary>
		[global::Android.Runtime.Register ("mapFieldIds", "(II)V", "GetMapFieldIds_IIHandler")]
		public virtual unsafe void MapFieldIds (int oldIndex, int newIndex)
		{
			const string __id = "mapFieldIds.(II)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (oldIndex);
				__args [1] = new JniArgumentValue (newIndex);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the method id pair callback.
		/// </summary>
		static Delegate cb_mapMethodIds_II;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of MapMethodIds.
		/// </summary>
		static Delegate GetMapMethodIds_IIHandler ()
		{
			if (cb_mapMethodIds_II == null)
				cb_mapMethodIds_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_MapMethodIds_II);
			return cb_mapMethodIds_II;
		}

		/// <summary>
		/// Finds the wrapper and forwards both indices to the virtual MapMethodIds.
		/// </summary>
		static void n_MapMethodIds_II (IntPtr jnienv, IntPtr native__this, int oldIndex, int newIndex)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MapMethodIds (oldIndex, newIndex);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the old and new method index to Java; nothing comes back.
		/// </summary>
		[global::Android.Runtime.Register ("mapMethodIds", "(II)V", "GetMapMethodIds_IIHandler")]
		public virtual unsafe void MapMethodIds (int oldIndex, int newIndex)
		{
			const string __id = "mapMethodIds.(II)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (oldIndex);
				__args [1] = new JniArgumentValue (newIndex);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the proto id pair callback.
		/// </summary>
		static Delegate cb_mapProtoIds_II;
#pragma warning disable 0169
		/// <summary>
		/// Created on the first request, then reused.
		/// </summary>
		static Delegate GetMapProtoIds_IIHandler ()
		{
			if (cb_mapProtoIds_II == null)
				cb_mapProtoIds_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_MapProtoIds_II);
			return cb_mapProtoIds_II;
		}

		/// <summary>
		/// Java-side entry for mapProtoIds.
		/// </summary>
		static void n_MapProtoIds_II (IntPtr jnienv, IntPtr native__this, int oldIndex, int newIndex)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MapProtoIds (oldIndex, newIndex);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards oldIndex then newIndex to Java mapProtoIds.
		/// </summary>
		[global::Android.Runtime.Register ("mapProtoIds", "(II)V", "GetMapProtoIds_IIHandler")]
		public virtual unsafe void MapProtoIds (int oldIndex, int newIndex)
		{
			const string __id = "mapProtoIds.(II)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (oldIndex);
				__args [1] = new JniArgumentValue (newIndex);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the static values pair callback.
		/// </summary>
		static Delegate cb_mapStaticValuesOffset_II;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of MapStaticValuesOffset.
		/// </summary>
		static Delegate GetMapStaticValuesOffset_IIHandler ()
		{
			if (cb_mapStaticValuesOffset_II == null)
				cb_mapStaticValuesOffset_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_MapStaticValuesOffset_II);
			return cb_mapStaticValuesOffset_II;
		}

		/// <summary>
		/// Bridges the Java call and passes both offsets on unchanged.
		/// </summary>
		static void n_MapStaticValuesOffset_II (IntPtr jnienv, IntPtr native__this, int oldOffset, int newOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MapStaticValuesOffset (oldOffset, newOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the offset pair to Java mapStaticValuesOffset as a two-int void call.
		/// </summary>
		[global::Android.Runtime.Register ("mapStaticValuesOffset", "(II)V", "GetMapStaticValuesOffset_IIHandler")]
		public virtual unsafe void MapStaticValuesOffset (int oldOffset, int newOffset)
		{
			const string __id = "mapStaticValuesOffset.(II)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (oldOffset);
				__args [1] = new JniArgumentValue (newOffset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the string id pair callback.
		/// </summary>
		static Delegate cb_mapStringIds_II;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_MapStringIds_II once and keeps it in the static field.
		/// </summary>
		static Delegate GetMapStringIds_IIHandler ()
		{
			if (cb_mapStringIds_II == null)
				cb_mapStringIds_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_MapStringIds_II);
			return cb_mapStringIds_II;
		}

		/// <summary>
		/// Java entry; oldIndex and newIndex reach MapStringIds in order.
		/// </summary>
		static void n_MapStringIds_II (IntPtr jnienv, IntPtr native__this, int oldIndex, int newIndex)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MapStringIds (oldIndex, newIndex);
		}
#pragma warning restore 0169

		/// <summary>
		/// For MapStringIds(3, 5), the array holds 3 then 5, and the key mapStringIds.(II)V selects
		/// the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("mapStringIds", "(II)V", "GetMapStringIds_IIHandler")]
		public virtual unsafe void MapStringIds (int oldIndex, int newIndex)
		{
			const string __id = "mapStringIds.(II)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (oldIndex);
				__args [1] = new JniArgumentValue (newIndex);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the type id pair callback.
		/// </summary>
		static Delegate cb_mapTypeIds_II;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of MapTypeIds.
		/// </summary>
		static Delegate GetMapTypeIds_IIHandler ()
		{
			if (cb_mapTypeIds_II == null)
				cb_mapTypeIds_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_MapTypeIds_II);
			return cb_mapTypeIds_II;
		}

		/// <summary>
		/// Recovers the wrapper and calls the virtual MapTypeIds.
		/// </summary>
		static void n_MapTypeIds_II (IntPtr jnienv, IntPtr native__this, int oldIndex, int newIndex)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MapTypeIds (oldIndex, newIndex);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards both type indices to Java; there is no return value.
		/// </summary>
		[global::Android.Runtime.Register ("mapTypeIds", "(II)V", "GetMapTypeIds_IIHandler")]
		public virtual unsafe void MapTypeIds (int oldIndex, int newIndex)
		{
			const string __id = "mapTypeIds.(II)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (oldIndex);
				__args [1] = new JniArgumentValue (newIndex);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the type list pair callback, the last of the map group.
		/// </summary>
		static Delegate cb_mapTypeListOffset_II;
#pragma warning disable 0169
		/// <summary>
		/// Created on first use with the two-int, void native shape.
		/// </summary>
		static Delegate GetMapTypeListOffset_IIHandler ()
		{
			if (cb_mapTypeListOffset_II == null)
				cb_mapTypeListOffset_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_MapTypeListOffset_II);
			return cb_mapTypeListOffset_II;
		}

		/// <summary>
		/// Java entry forwarding both type list offsets.
		/// </summary>
		static void n_MapTypeListOffset_II (IntPtr jnienv, IntPtr native__this, int oldOffset, int newOffset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MapTypeListOffset (oldOffset, newOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends oldOffset and newOffset to Java mapTypeListOffset in that order.
		/// </summary>
		[global::Android.Runtime.Register ("mapTypeListOffset", "(II)V", "GetMapTypeListOffset_IIHandler")]
		public virtual unsafe void MapTypeListOffset (int oldOffset, int newOffset)
		{
			const string __id = "mapTypeListOffset.(II)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (oldOffset);
				__args [1] = new JniArgumentValue (newOffset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the first of the mark members, which take one int and return nothing.
		/// </summary>
		static Delegate cb_markAnnotationDeleted_I;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPI_V is the one-int, void shape that matches the (I)V signature of every
		/// mark member.
		/// </summary>
		static Delegate GetMarkAnnotationDeleted_IHandler ()
		{
			if (cb_markAnnotationDeleted_I == null)
				cb_markAnnotationDeleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkAnnotationDeleted_I);
			return cb_markAnnotationDeleted_I;
		}

		/// <summary>
		/// Called from Java with a single offset, which is passed to the managed
		/// MarkAnnotationDeleted.
		/// </summary>
		static void n_MarkAnnotationDeleted_I (IntPtr jnienv, IntPtr native__this, int offset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkAnnotationDeleted (offset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual at this level. It calls Java markAnnotationDeleted with one int and discards
		/// nothing, since the method is void.
		/// </summary>
		[global::Android.Runtime.Register ("markAnnotationDeleted", "(I)V", "GetMarkAnnotationDeleted_IHandler")]
		public virtual unsafe void MarkAnnotationDeleted (int offset)
		{
			// (I)V: one int in, no result. It differs from the adjust keys only in the return
			// letter.
			const string __id = "markAnnotationDeleted.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (offset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the annotation set mark callback.
		/// </summary>
		static Delegate cb_markAnnotationSetDeleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of MarkAnnotationSetDeleted.
		/// </summary>
		static Delegate GetMarkAnnotationSetDeleted_IHandler ()
		{
			if (cb_markAnnotationSetDeleted_I == null)
				cb_markAnnotationSetDeleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkAnnotationSetDeleted_I);
			return cb_markAnnotationSetDeleted_I;
		}

		/// <summary>
		/// Java entry; the offset reaches the virtual member unchanged.
		/// </summary>
		static void n_MarkAnnotationSetDeleted_I (IntPtr jnienv, IntPtr native__this, int offset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkAnnotationSetDeleted (offset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the offset to Java markAnnotationSetDeleted in a one-slot array.
		/// </summary>
		[global::Android.Runtime.Register ("markAnnotationSetDeleted", "(I)V", "GetMarkAnnotationSetDeleted_IHandler")]
		public virtual unsafe void MarkAnnotationSetDeleted (int offset)
		{
			const string __id = "markAnnotationSetDeleted.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (offset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the annotation set ref list mark callback.
		/// </summary>
		static Delegate cb_markAnnotationSetRefListDeleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Created once and then reused for later requests.
		/// </summary>
		static Delegate GetMarkAnnotationSetRefListDeleted_IHandler ()
		{
			if (cb_markAnnotationSetRefListDeleted_I == null)
				cb_markAnnotationSetRefListDeleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkAnnotationSetRefListDeleted_I);
			return cb_markAnnotationSetRefListDeleted_I;
		}

		/// <summary>
		/// Bridges Java calls to MarkAnnotationSetRefListDeleted overrides.
		/// </summary>
		static void n_MarkAnnotationSetRefListDeleted_I (IntPtr jnienv, IntPtr native__this, int offset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkAnnotationSetRefListDeleted (offset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards one offset to the Java method; nothing is returned.
		/// </summary>
		[global::Android.Runtime.Register ("markAnnotationSetRefListDeleted", "(I)V", "GetMarkAnnotationSetRefListDeleted_IHandler")]
		public virtual unsafe void MarkAnnotationSetRefListDeleted (int offset)
		{
			const string __id = "markAnnotationSetRefListDeleted.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (offset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the annotations directory mark callback.
		/// </summary>
		static Delegate cb_markAnnotationsDirectoryDeleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of MarkAnnotationsDirectoryDeleted.
		/// </summary>
		static Delegate GetMarkAnnotationsDirectoryDeleted_IHandler ()
		{
			if (cb_markAnnotationsDirectoryDeleted_I == null)
				cb_markAnnotationsDirectoryDeleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkAnnotationsDirectoryDeleted_I);
			return cb_markAnnotationsDirectoryDeleted_I;
		}

		/// <summary>
		/// Recovers the wrapper and forwards the offset.
		/// </summary>
		static void n_MarkAnnotationsDirectoryDeleted_I (IntPtr jnienv, IntPtr native__this, int offset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkAnnotationsDirectoryDeleted (offset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java markAnnotationsDirectoryDeleted with the single offset.
		/// </summary>
		[global::Android.Runtime.Register ("markAnnotationsDirectoryDeleted", "(I)V", "GetMarkAnnotationsDirectoryDeleted_IHandler")]
		public virtual unsafe void MarkAnnotationsDirectoryDeleted (int offset)
		{
			const string __id = "markAnnotationsDirectoryDeleted.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (offset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the class data mark callback.
		/// </summary>
		static Delegate cb_markClassDataDeleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_MarkClassDataDeleted_I on first request.
		/// </summary>
		static Delegate GetMarkClassDataDeleted_IHandler ()
		{
			if (cb_markClassDataDeleted_I == null)
				cb_markClassDataDeleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkClassDataDeleted_I);
			return cb_markClassDataDeleted_I;
		}

		/// <summary>
		/// Java entry for markClassDataDeleted.
		/// </summary>
		static void n_MarkClassDataDeleted_I (IntPtr jnienv, IntPtr native__this, int offset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkClassDataDeleted (offset);
		}
#pragma warning restore 0169

		/// <summary>
		/// For an offset of 200, slot 0 holds 200 and the void Java method is invoked.
		/// </summary>
		[global::Android.Runtime.Register ("markClassDataDeleted", "(I)V", "GetMarkClassDataDeleted_IHandler")]
		public virtual unsafe void MarkClassDataDeleted (int offset)
		{
			const string __id = "markClassDataDeleted.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (offset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the code mark callback.
		/// </summary>
		static Delegate cb_markCodeDeleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of MarkCodeDeleted.
		/// </summary>
		static Delegate GetMarkCodeDeleted_IHandler ()
		{
			if (cb_markCodeDeleted_I == null)
				cb_markCodeDeleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkCodeDeleted_I);
			return cb_markCodeDeleted_I;
		}

		/// <summary>
		/// Forwards the offset from Java to the virtual MarkCodeDeleted.
		/// </summary>
		static void n_MarkCodeDeleted_I (IntPtr jnienv, IntPtr native__this, int offset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkCodeDeleted (offset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends one offset to Java markCodeDeleted.
		/// </summary>
		[global::Android.Runtime.Register ("markCodeDeleted", "(I)V", "GetMarkCodeDeleted_IHandler")]
		public virtual unsafe void MarkCodeDeleted (int offset)
		{
			const string __id = "markCodeDeleted.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (offset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the debug info item mark callback.
		/// </summary>
		static Delegate cb_markDebugInfoItemDeleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Created lazily and stored in the static field.
		/// </summary>
		static Delegate GetMarkDebugInfoItemDeleted_IHandler ()
		{
			if (cb_markDebugInfoItemDeleted_I == null)
				cb_markDebugInfoItemDeleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkDebugInfoItemDeleted_I);
			return cb_markDebugInfoItemDeleted_I;
		}

		/// <summary>
		/// Bridges the Java call to the managed override.
		/// </summary>
		static void n_MarkDebugInfoItemDeleted_I (IntPtr jnienv, IntPtr native__this, int offset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkDebugInfoItemDeleted (offset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the offset to Java markDebugInfoItemDeleted; the call is void.
		/// </summary>
		[global::Android.Runtime.Register ("markDebugInfoItemDeleted", "(I)V", "GetMarkDebugInfoItemDeleted_IHandler")]
		public virtual unsafe void MarkDebugInfoItemDeleted (int offset)
		{
			const string __id = "markDebugInfoItemDeleted.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (offset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the field id mark callback. This group takes an index named index,
		/// not an offset.
		/// </summary>
		static Delegate cb_markFieldIdDeleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of MarkFieldIdDeleted.
		/// </summary>
		static Delegate GetMarkFieldIdDeleted_IHandler ()
		{
			if (cb_markFieldIdDeleted_I == null)
				cb_markFieldIdDeleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkFieldIdDeleted_I);
			return cb_markFieldIdDeleted_I;
		}

		/// <summary>
		/// Java entry; index is passed on unchanged.
		/// </summary>
		static void n_MarkFieldIdDeleted_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkFieldIdDeleted (index);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java markFieldIdDeleted with the single index.
		/// </summary>
		[global::Android.Runtime.Register ("markFieldIdDeleted", "(I)V", "GetMarkFieldIdDeleted_IHandler")]
		public virtual unsafe void MarkFieldIdDeleted (int index)
		{
			const string __id = "markFieldIdDeleted.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the method id mark callback.
		/// </summary>
		static Delegate cb_markMethodIdDeleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_MarkMethodIdDeleted_I once.
		/// </summary>
		static Delegate GetMarkMethodIdDeleted_IHandler ()
		{
			if (cb_markMethodIdDeleted_I == null)
				cb_markMethodIdDeleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkMethodIdDeleted_I);
			return cb_markMethodIdDeleted_I;
		}

		/// <summary>
		/// Recovers the wrapper and calls MarkMethodIdDeleted.
		/// </summary>
		static void n_MarkMethodIdDeleted_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkMethodIdDeleted (index);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the index to Java markMethodIdDeleted.
		/// </summary>
		[global::Android.Runtime.Register ("markMethodIdDeleted", "(I)V", "GetMarkMethodIdDeleted_IHandler")]
		public virtual unsafe void MarkMethodIdDeleted (int index)
		{
			const string __id = "markMethodIdDeleted.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the proto id mark callback.
		/// </summary>
		static Delegate cb_markProtoIdDeleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of MarkProtoIdDeleted.
		/// </summary>
		static Delegate GetMarkProtoIdDeleted_IHandler ()
		{
			if (cb_markProtoIdDeleted_I == null)
				cb_markProtoIdDeleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkProtoIdDeleted_I);
			return cb_markProtoIdDeleted_I;
		}

		/// <summary>
		/// Java-side entry passing the index on.
		/// </summary>
		static void n_MarkProtoIdDeleted_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkProtoIdDeleted (index);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the index to Java markProtoIdDeleted; there is no result.
		/// </summary>
		[global::Android.Runtime.Register ("markProtoIdDeleted", "(I)V", "GetMarkProtoIdDeleted_IHandler")]
		public virtual unsafe void MarkProtoIdDeleted (int index)
		{
			const string __id = "markProtoIdDeleted.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the static values mark callback; this one takes an offset again.
		/// </summary>
		static Delegate cb_markStaticValuesDeleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Created on first request and reused afterwards.
		/// </summary>
		static Delegate GetMarkStaticValuesDeleted_IHandler ()
		{
			if (cb_markStaticValuesDeleted_I == null)
				cb_markStaticValuesDeleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkStaticValuesDeleted_I);
			return cb_markStaticValuesDeleted_I;
		}

		/// <summary>
		/// Bridges Java calls to MarkStaticValuesDeleted overrides.
		/// </summary>
		static void n_MarkStaticValuesDeleted_I (IntPtr jnienv, IntPtr native__this, int offset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkStaticValuesDeleted (offset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the offset to Java markStaticValuesDeleted.
		/// </summary>
		[global::Android.Runtime.Register ("markStaticValuesDeleted", "(I)V", "GetMarkStaticValuesDeleted_IHandler")]
		public virtual unsafe void MarkStaticValuesDeleted (int offset)
		{
			const string __id = "markStaticValuesDeleted.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (offset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the string id mark callback.
		/// </summary>
		static Delegate cb_markStringIdDeleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of MarkStringIdDeleted.
		/// </summary>
		static Delegate GetMarkStringIdDeleted_IHandler ()
		{
			if (cb_markStringIdDeleted_I == null)
				cb_markStringIdDeleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkStringIdDeleted_I);
			return cb_markStringIdDeleted_I;
		}

		/// <summary>
		/// Java entry; index goes to the virtual member unchanged.
		/// </summary>
		static void n_MarkStringIdDeleted_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkStringIdDeleted (index);
		}
#pragma warning restore 0169

		/// <summary>
		/// For an index of 9, slot 0 holds 9 and the key markStringIdDeleted.(I)V selects the Java
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("markStringIdDeleted", "(I)V", "GetMarkStringIdDeleted_IHandler")]
		public virtual unsafe void MarkStringIdDeleted (int index)
		{
			const string __id = "markStringIdDeleted.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the type id mark callback.
		/// </summary>
		static Delegate cb_markTypeIdDeleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_MarkTypeIdDeleted_I on first use.
		/// </summary>
		static Delegate GetMarkTypeIdDeleted_IHandler ()
		{
			if (cb_markTypeIdDeleted_I == null)
				cb_markTypeIdDeleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkTypeIdDeleted_I);
			return cb_markTypeIdDeleted_I;
		}

		/// <summary>
		/// Recovers the wrapper and calls MarkTypeIdDeleted.
		/// </summary>
		static void n_MarkTypeIdDeleted_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkTypeIdDeleted (index);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the index to Java markTypeIdDeleted.
		/// </summary>
		[global::Android.Runtime.Register ("markTypeIdDeleted", "(I)V", "GetMarkTypeIdDeleted_IHandler")]
		public virtual unsafe void MarkTypeIdDeleted (int index)
		{
			const string __id = "markTypeIdDeleted.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the type list mark callback, the last callback in the class.
		/// </summary>
		static Delegate cb_markTypeListDeleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of MarkTypeListDeleted.
		/// </summary>
		static Delegate GetMarkTypeListDeleted_IHandler ()
		{
			if (cb_markTypeListDeleted_I == null)
				cb_markTypeListDeleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkTypeListDeleted_I);
			return cb_markTypeListDeleted_I;
		}

		/// <summary>
		/// Java entry forwarding the offset to the virtual member.
		/// </summary>
		static void n_MarkTypeListDeleted_I (IntPtr jnienv, IntPtr native__this, int offset)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.SparseIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkTypeListDeleted (offset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the offset to Java markTypeListDeleted as a one-int void call.
		/// </summary>
		[global::Android.Runtime.Register ("markTypeListDeleted", "(I)V", "GetMarkTypeListDeleted_IHandler")]
		public virtual unsafe void MarkTypeListDeleted (int offset)
		{
			const string __id = "markTypeListDeleted.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (offset);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Shared by every member above. It pairs the JNI class path with the managed type and
		/// supplies the constructor, the method tables and the class handle. As a static readonly
		/// field it is set once during type initialization, before any constructor or property of
		/// this class runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/util/SparseIndexMap", typeof (SparseIndexMap));
	}
}

/*
 * Exposes a Java abstract instruction comparator to .NET and lets managed subclasses supply its
 * four comparison hooks. Calls from .NET into Java go through the static _members table, which
 * resolves each JNI method from the name and signature held in its __id constant. Calls from Java
 * back into .NET go the other way. Each Register attribute names a Get…Handler method, which
 * builds a cached delegate over a static n_ method. That method finds the managed peer and calls
 * its override. InstructionComparatorInvoker covers Java objects that have no managed subclass by
 * forwarding the four hooks back to Java.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tencent.Tinker.Android.DX.Instruction
{
	/// <summary>
	/// DoNotGenerateAcw keeps the build from emitting a Java wrapper class for this type, because
	/// the Java class it names already exists.
	/// </summary>
	[global::Android.Runtime.Register("com/tencent/tinker/android/dx/instruction/InstructionComparator", DoNotGenerateAcw=true)]
	public abstract class InstructionComparator : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for the bound Java type, taken from _members so it always matches the
		/// class every call below is resolved against.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every JNI call in this class resolves its method IDs through this table, so it must name
		/// the same Java class as the Register attribute on the type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:SupportedOSPlatformAttributeRule", Justification = "Designer")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The four abstract hooks are what a managed subclass implements. When Java calls
		/// compareField and its siblings on such an object, the call arrives through the matching
		/// n_ method. Each takes two Java ints and returns a boolean, as the (II)Z signature
		/// states.
		/// </summary>
		[global::Android.Runtime.Register ("compareField", "(II)Z", "GetCompareField_IIHandler")]
		protected abstract bool CompareField (int p0, int p1);
		[global::Android.Runtime.Register ("compareMethod", "(II)Z", "GetCompareMethod_IIHandler")]
		protected abstract bool CompareMethod (int p0, int p1);
		[global::Android.Runtime.Register ("compareString", "(II)Z", "GetCompareString_IIHandler")]
		protected abstract bool CompareString (int p0, int p1);
		[global::Android.Runtime.Register ("compareType", "(II)Z", "GetCompareType_IIHandler")]
		protected abstract bool CompareType (int p0, int p1);
		/// <summary>
		/// Binds the Java class name to this managed type; the __id strings used throughout are
		/// looked up against this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dx/instruction/InstructionComparator", typeof (InstructionComparator));

		/// <summary>
		/// Report the Java class and the managed type this binding wraps, both read from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:SupportedOSPlatformAttributeRule", Justification = "Designer")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:SupportedOSPlatformAttributeRule", Justification = "Designer")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the JNI
		/// reference it is given or leaves it with the caller.
		/// </summary>
		protected InstructionComparator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached so that every request for the compareField callback gets the same delegate; it is
		/// built only on the first request.
		/// </summary>
		static Delegate? cb_compareField_II;
		/// <summary>
		/// Named as the connector in CompareField's Register attribute, so the runtime calls it
		/// when binding the Java native method for a managed subclass;
		/// JNINativeWrapper.CreateDelegate wraps n_CompareField_II so managed exceptions are
		/// marshalled back to Java.
		/// </summary>
		static Delegate GetCompareField_IIHandler ()
		{
			if (cb_compareField_II is null)
				cb_compareField_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_CompareField_II);
			return cb_compareField_II;
		}

		/// <summary>
		/// Java entry point: GetObject maps the Java this to its managed object without taking
		/// ownership of the reference, and the two ints pass through unchanged to the override.
		/// </summary>
		static bool n_CompareField_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionComparator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CompareField (p0, p1);
		}

		/// <summary>
		/// Same lazy caching as cb_compareField_II, here for compareMethod.
		/// </summary>
		static Delegate? cb_compareMethod_II;
		static Delegate GetCompareMethod_IIHandler ()
		{
			if (cb_compareMethod_II is null)
				cb_compareMethod_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_CompareMethod_II);
			return cb_compareMethod_II;
		}

		/// <summary>
		/// Finds the managed peer for the Java this and forwards both ints to its CompareMethod
		/// override.
		/// </summary>
		static bool n_CompareMethod_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionComparator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CompareMethod (p0, p1);
		}

		/// <summary>
		/// Same lazy caching as cb_compareField_II, here for compareString.
		/// </summary>
		static Delegate? cb_compareString_II;
		static Delegate GetCompareString_IIHandler ()
		{
			if (cb_compareString_II is null)
				cb_compareString_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_CompareString_II);
			return cb_compareString_II;
		}

		/// <summary>
		/// Finds the managed peer for the Java this and forwards both ints to its CompareString
		/// override.
		/// </summary>
		static bool n_CompareString_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionComparator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CompareString (p0, p1);
		}

		/// <summary>
		/// Same lazy caching as cb_compareField_II, here for compareType.
		/// </summary>
		static Delegate? cb_compareType_II;
		static Delegate GetCompareType_IIHandler ()
		{
			if (cb_compareType_II is null)
				cb_compareType_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_CompareType_II);
			return cb_compareType_II;
		}

		/// <summary>
		/// Finds the managed peer for the Java this and forwards both ints to its CompareType
		/// override.
		/// </summary>
		static bool n_CompareType_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionComparator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CompareType (p0, p1);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionComparator']/constructor[@name='InstructionComparator' and count(parameter)=2 and parameter[1][@type='short[]'] and parameter[2][@type='short[]']]"
		[global::Android.Runtime.Register (".ctor", "([S[S)V", "")]
		public unsafe InstructionComparator (short[]? insns1, short[]? insns2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, as when Java itself built this object and the
			// runtime is creating its managed side, no second Java instance is made.
			if (PeerReference.IsValid)
				return;

			// Both managed arrays are copied into new Java short arrays, which the Java
			// constructor receives as local references.
			var native_insns1 = global::Android.Runtime.JNIEnv.NewArray (insns1);
			var native_insns2 = global::Android.Runtime.JNIEnv.NewArray (insns2);
			try {
				const string __id = "([S[S)V";
				// The argument block lives on the stack, so it is valid only inside this method;
				// slot order follows the ([S[S)V signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_insns1);
				__args [1] = new JniArgumentValue (native_insns2);
				// Passing the runtime type lets a managed subclass get its own Java peer class.
				// For a subclass, StartCreateInstance only allocates the object. SetHandle then
				// takes ownership of the returned local reference, and FinishCreateInstance runs
				// the Java constructor with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs even when construction throws. CopyArray brings any writes the Java
				// constructor made back into the managed array, and then the local reference is
				// deleted so it does not stay in the JNI local table.
				if (insns1 != null) {
					if (insns1 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_insns1, insns1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_insns1);
				}
				if (insns2 != null) {
					if (insns2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_insns2, insns2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_insns2);
				}

				// Keeps both managed arrays reachable until the copies back into them have
				// finished.
				global::System.GC.KeepAlive (insns1);
				global::System.GC.KeepAlive (insns2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionComparator']/method[@name='compare' and count(parameter)=0]"
		[global::Android.Runtime.Register ("compare", "()Z", "")]
		public unsafe bool Compare ()
		{
			// InvokeNonvirtualBooleanMethod always runs the compare method declared on this Java
			// class, not an override in a Java subclass.
			const string __id = "compare.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cached callback for the object overload of isSameInstruction, built on the first request
		/// like the hook handlers above.
		/// </summary>
		static Delegate? cb_isSameInstruction_Ljava_lang_Object_Ljava_lang_Object_;
		static Delegate GetIsSameInstruction_Ljava_lang_Object_Ljava_lang_Object_Handler ()
		{
			if (cb_isSameInstruction_Ljava_lang_Object_Ljava_lang_Object_ is null)
				cb_isSameInstruction_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_IsSameInstruction_Ljava_lang_Object_Ljava_lang_Object_);
			return cb_isSameInstruction_Ljava_lang_Object_Ljava_lang_Object_;
		}

		/// <summary>
		/// Maps the comparator and both holder objects to managed wrappers before calling the
		/// virtual IsSameInstruction, so a managed override receives Java.Lang.Object instances.
		/// </summary>
		static bool n_IsSameInstruction_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_insnHolder1, IntPtr native_insnHolder2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionComparator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var insnHolder1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_insnHolder1, JniHandleOwnership.DoNotTransfer)!;
			var insnHolder2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_insnHolder2, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSameInstruction (insnHolder1, insnHolder2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionComparator']/method[@name='isSameInstruction' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("isSameInstruction", "(Ljava/lang/Object;Ljava/lang/Object;)Z", "GetIsSameInstruction_Ljava_lang_Object_Ljava_lang_Object_Handler")]
		public virtual unsafe bool IsSameInstruction (global::Java.Lang.Object? insnHolder1, global::Java.Lang.Object? insnHolder2)
		{
			// __id carries the name and the JNI signature together, which is what tells the two
			// isSameInstruction overloads apart.
			const string __id = "isSameInstruction.(Ljava/lang/Object;Ljava/lang/Object;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null holder is sent to Java as a null reference; otherwise the wrapper's
				// existing handle is passed, so Java sees the caller's own object.
				__args [0] = new JniArgumentValue ((insnHolder1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) insnHolder1).Handle);
				__args [1] = new JniArgumentValue ((insnHolder2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) insnHolder2).Handle);
				// When this is a managed subclass, the call goes non-virtually to the Java
				// implementation, so an override that calls base does not loop back into itself;
				// otherwise it dispatches virtually in Java.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps both holder wrappers alive until the JNI call returns, so their handles
				// stay valid while Java uses them.
				global::System.GC.KeepAlive (insnHolder1);
				global::System.GC.KeepAlive (insnHolder2);
			}
		}

		/// <summary>
		/// Cached callback for the int overload of isSameInstruction, built on the first request.
		/// </summary>
		static Delegate? cb_isSameInstruction_II;
		static Delegate GetIsSameInstruction_IIHandler ()
		{
			if (cb_isSameInstruction_II is null)
				cb_isSameInstruction_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_IsSameInstruction_II);
			return cb_isSameInstruction_II;
		}

		/// <summary>
		/// Finds the managed peer and forwards both addresses unchanged to the int overload of
		/// IsSameInstruction, which a subclass may override.
		/// </summary>
		static bool n_IsSameInstruction_II (IntPtr jnienv, IntPtr native__this, int insnAddress1, int insnAddress2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionComparator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSameInstruction (insnAddress1, insnAddress2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionComparator']/method[@name='isSameInstruction' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("isSameInstruction", "(II)Z", "GetIsSameInstruction_IIHandler")]
		public virtual unsafe bool IsSameInstruction (int insnAddress1, int insnAddress2)
		{
			// Follows the same dispatch rule as the object overload. Only primitive ints are
			// passed, so nothing needs to be kept alive and no try/finally is required.
			const string __id = "isSameInstruction.(II)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (insnAddress1);
			__args [1] = new JniArgumentValue (insnAddress2);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

	}

	/// <summary>
	/// Concrete type the runtime can use when a Java instance of this abstract class reaches .NET
	/// without a managed subclass. It fills in the four hooks by calling them on the Java object.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dx/instruction/InstructionComparator", DoNotGenerateAcw=true)]
	internal class InstructionComparatorInvoker : global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionComparator {
		/// <summary>
		/// A separate table for the same Java class but keyed to this managed type, so
		/// ThresholdType reports the invoker rather than the abstract class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dx/instruction/InstructionComparator", typeof (InstructionComparatorInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:SupportedOSPlatformAttributeRule", Justification = "Designer")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:SupportedOSPlatformAttributeRule", Justification = "Designer")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps Java objects that already exist; this class offers no way to create a new one
		/// from .NET.
		/// </summary>
		public InstructionComparatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::Android.Runtime.Register ("compareField", "(II)Z", "GetCompareField_IIHandler")]
		protected override unsafe bool CompareField (int p0, int p1)
		{
			// InvokeAbstractBooleanMethod makes a virtual JNI call, so the Java object's own
			// compareField runs and its boolean is returned unchanged.
			const string __id = "compareField.(II)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		}

		[global::Android.Runtime.Register ("compareMethod", "(II)Z", "GetCompareMethod_IIHandler")]
		protected override unsafe bool CompareMethod (int p0, int p1)
		{
			// Forwards to the Java object's compareMethod in the same way as CompareField.
			const string __id = "compareMethod.(II)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		}

		[global::Android.Runtime.Register ("compareString", "(II)Z", "GetCompareString_IIHandler")]
		protected override unsafe bool CompareString (int p0, int p1)
		{
			// Forwards to the Java object's compareString in the same way as CompareField.
			const string __id = "compareString.(II)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		}

		[global::Android.Runtime.Register ("compareType", "(II)Z", "GetCompareType_IIHandler")]
		protected override unsafe bool CompareType (int p0, int p1)
		{
			// Forwards to the Java object's compareType in the same way as CompareField.
			const string __id = "compareType.(II)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		}

	}
}

/*
 * Lets .NET Android code call a Java instruction-visitor class and lets managed subclasses
 * override its visit methods. Each Java visit method has four parts here: a cached delegate field,
 * a getter that builds that delegate on first use, a static callback that Java reaches when a
 * managed override exists, and a public virtual method that forwards the call to Java. Calls from
 * C# pack their arguments into JniArgumentValue slots in JNI signature order and invoke the Java
 * method through the shared static _members. Calls from Java take the reverse path, through the
 * callback into the virtual method. Int arrays are copied across the boundary in both directions,
 * so changes made on either side show up on the other.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.DX.Instruction
{
    /// <summary>
    /// Binds this type to the named Java class. DoNotGenerateAcw means no Java wrapper class is
    /// produced for this type itself, so the existing Java class is used as it is.
    /// </summary>
    [Register ("com/tencent/tinker/android/dx/instruction/InstructionVisitor", DoNotGenerateAcw=true)]
    public class InstructionVisitor : global::Java.Lang.Object
    {
        /// <summary>
        /// Per-type cache of the Java class reference and method IDs. Every member here resolves
        /// its JNI lookups through it, keyed by the name and signature strings used below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dx/instruction/InstructionVisitor", typeof (InstructionVisitor));

        /// <summary>
        /// Raw JNI handle of the Java class, read from _members. InstructionWriter hides it with
        /// its own.
        /// </summary>
        internal static nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the runtime this type's member cache. Each bound subclass overrides it, so lookups
        /// use that subclass's Java class.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// This property and ThresholdType below report the Java class and the managed type that
        /// this binding level stands for. Each bound subclass overrides both with its own values.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating one. The transfer argument says
        /// whether this peer takes over the JNI reference passed in. The runtime uses this path
        /// when it turns a Java reference into a managed object.
        /// </summary>
        protected InstructionVisitor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Maps this constructor to the Java constructor that takes another visitor. The signature
        /// string must match the one passed to StartCreateInstance and FinishCreateInstance below.
        /// </summary>
        [Register (".ctor", "(Lcom/tencent/tinker/android/dx/instruction/InstructionVisitor;)V", "")]
        public unsafe InstructionVisitor (global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionVisitor iv)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists, for example when this peer
            // was created from the Java side. In that case a second Java instance must not be
            // made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null iv is sent to Java as a null reference (IntPtr.Zero).
                __args [0] = new JniArgumentValue ((iv == null) ? IntPtr.Zero : ((global::Java.Lang.Object) iv).Handle);
                // Passing the runtime type rather than typeof(InstructionVisitor) lets a managed
                // subclass be created as its own Java class, so Java calls reach its overrides.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/android/dx/instruction/InstructionVisitor;)V", ((object) this).GetType (), __args);
                // Binds the new Java object to this peer and takes over its local reference.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes the construction started above, using the same signature and
                // arguments.
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/android/dx/instruction/InstructionVisitor;)V", this, __args);
            } finally {
                // Only iv's raw handle went to Java, so iv is kept reachable until the constructor
                // has finished. Otherwise the collector could release its Java reference in the
                // middle of the call.
                GC.KeepAlive (iv);
            }
        }

        /// <summary>
        /// Cached Java-to-managed callback delegate. It stays null until the getter below first
        /// runs.
        /// </summary>
        static Delegate cb_visitFillArrayDataPayloadInsn_IILjava_lang_Object_II;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the Register attribute on VisitFillArrayDataPayloadInsn. The runtime
        /// asks for it when a managed subclass overrides that method, and registers the returned
        /// delegate as the Java native method.
        /// </summary>
        static Delegate GetVisitFillArrayDataPayloadInsn_IILjava_lang_Object_IIHandler()
        {
            // The delegate is built once and reused. CreateDelegate wraps the static callback in a
            // marshal delegate type whose shape matches the JNI signature.
            if (cb_visitFillArrayDataPayloadInsn_IILjava_lang_Object_II == null)
                cb_visitFillArrayDataPayloadInsn_IILjava_lang_Object_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIILII_V) n_VisitFillArrayDataPayloadInsn_IILjava_lang_Object_II);
            return cb_visitFillArrayDataPayloadInsn_IILjava_lang_Object_II;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Entry point from Java. It resolves the managed peer for native__this and the data
        /// object, then calls the virtual method so that a managed override runs. DoNotTransfer is
        /// used because the incoming JNI references stay with the caller for the length of the
        /// call.
        /// </summary>
        static unsafe void n_VisitFillArrayDataPayloadInsn_IILjava_lang_Object_II (IntPtr jnienv, IntPtr native__this, int currentAddress, int opcode, IntPtr native_data, int size, int elementWidth)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // data arrives as a plain Java object. A null reference gives a null managed value.
            var data = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_data, JniHandleOwnership.DoNotTransfer);
            __this.VisitFillArrayDataPayloadInsn (currentAddress, opcode, data, size, elementWidth);
        }
#pragma warning restore 0169

        /// <summary>
        /// Register links this method to the Java method by name and JNI signature, and names the
        /// connector above. All three must stay in step.
        /// </summary>
        [Register ("visitFillArrayDataPayloadInsn", "(IILjava/lang/Object;II)V", "GetVisitFillArrayDataPayloadInsn_IILjava_lang_Object_IIHandler")]
        public virtual unsafe void VisitFillArrayDataPayloadInsn (int currentAddress, int opcode, global::Java.Lang.Object data, int size, int elementWidth)
        {
            // Key into _members: the method name, a dot, then the JNI signature. It must match the
            // Java method exactly, or the lookup fails at run time.
            const string __id = "visitFillArrayDataPayloadInsn.(IILjava/lang/Object;II)V";
            try {
                // Five slots, in the order of (IILjava/lang/Object;II): two ints, an object
                // reference, then two more ints.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (currentAddress);
                __args [1] = new JniArgumentValue (opcode);
                // A null data is passed to Java as a null reference.
                __args [2] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
                __args [3] = new JniArgumentValue (size);
                __args [4] = new JniArgumentValue (elementWidth);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps data alive until Java has returned, because only its handle was passed.
                GC.KeepAlive (data);
            }
        }

        static Delegate cb_visitFiveRegisterInsn_IIIIIJIIIII;
#pragma warning disable 0169
        /// <summary>
        /// Same lazy pattern as the other getters: the delegate is made on the first request and
        /// then cached in the field above.
        /// </summary>
        static Delegate GetVisitFiveRegisterInsn_IIIIIJIIIIIHandler()
        {
            if (cb_visitFiveRegisterInsn_IIIIIJIIIII == null)
                cb_visitFiveRegisterInsn_IIIIIJIIIII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIIJIIIII_V) n_VisitFiveRegisterInsn_IIIIIJIIIII);
            return cb_visitFiveRegisterInsn_IIIIIJIIIII;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Java passes eleven values after the JNI environment and the receiver. literal is the
        /// only 64-bit one, shown as J in the signature.
        /// </summary>
        static unsafe void n_VisitFiveRegisterInsn_IIIIIJIIIII (IntPtr jnienv, IntPtr native__this, int currentAddress, int opcode, int index, int indexType, int target, long literal, int a, int b, int c, int d, int e)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.VisitFiveRegisterInsn (currentAddress, opcode, index, indexType, target, literal, a, b, c, d, e);
        }
#pragma warning restore 0169

        [Register ("visitFiveRegisterInsn", "(IIIIIJIIIII)V", "GetVisitFiveRegisterInsn_IIIIIJIIIIIHandler")]
        public virtual unsafe void VisitFiveRegisterInsn (int currentAddress, int opcode, int index, int indexType, int target, long literal, int a, int b, int c, int d, int e)
        {
            const string __id = "visitFiveRegisterInsn.(IIIIIJIIIII)V";
            // One slot per parameter, in the order of (IIIIIJIIIII)V. So literal goes in slot 5,
            // and registers a to e go in slots 6 to 10. No try/finally is needed because every
            // argument is a value type with nothing to keep alive.
            JniArgumentValue* __args = stackalloc JniArgumentValue [11];
            __args [0] = new JniArgumentValue (currentAddress);
            __args [1] = new JniArgumentValue (opcode);
            __args [2] = new JniArgumentValue (index);
            __args [3] = new JniArgumentValue (indexType);
            __args [4] = new JniArgumentValue (target);
            __args [5] = new JniArgumentValue (literal);
            __args [6] = new JniArgumentValue (a);
            __args [7] = new JniArgumentValue (b);
            __args [8] = new JniArgumentValue (c);
            __args [9] = new JniArgumentValue (d);
            __args [10] = new JniArgumentValue (e);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        static Delegate cb_visitFourRegisterInsn_IIIIIJIIII;
#pragma warning disable 0169
        static Delegate GetVisitFourRegisterInsn_IIIIIJIIIIHandler()
        {
            if (cb_visitFourRegisterInsn_IIIIIJIIII == null)
                cb_visitFourRegisterInsn_IIIIIJIIII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIIJIIII_V) n_VisitFourRegisterInsn_IIIIIJIIII);
            return cb_visitFourRegisterInsn_IIIIIJIIII;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Same as the five-register callback, but without e.
        /// </summary>
        static unsafe void n_VisitFourRegisterInsn_IIIIIJIIII (IntPtr jnienv, IntPtr native__this, int currentAddress, int opcode, int index, int indexType, int target, long literal, int a, int b, int c, int d)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.VisitFourRegisterInsn (currentAddress, opcode, index, indexType, target, literal, a, b, c, d);
        }
#pragma warning restore 0169

        [Register ("visitFourRegisterInsn", "(IIIIIJIIII)V", "GetVisitFourRegisterInsn_IIIIIJIIIIHandler")]
        public virtual unsafe void VisitFourRegisterInsn (int currentAddress, int opcode, int index, int indexType, int target, long literal, int a, int b, int c, int d)
        {
            const string __id = "visitFourRegisterInsn.(IIIIIJIIII)V";
            // Ten slots for (IIIIIJIIII)V: the shared leading currentAddress, opcode, index,
            // indexType, target and literal, then registers a to d.
            JniArgumentValue* __args = stackalloc JniArgumentValue [10];
            __args [0] = new JniArgumentValue (currentAddress);
            __args [1] = new JniArgumentValue (opcode);
            __args [2] = new JniArgumentValue (index);
            __args [3] = new JniArgumentValue (indexType);
            __args [4] = new JniArgumentValue (target);
            __args [5] = new JniArgumentValue (literal);
            __args [6] = new JniArgumentValue (a);
            __args [7] = new JniArgumentValue (b);
            __args [8] = new JniArgumentValue (c);
            __args [9] = new JniArgumentValue (d);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        static Delegate cb_visitOneRegisterInsn_IIIIIJI;
#pragma warning disable 0169
        static Delegate GetVisitOneRegisterInsn_IIIIIJIHandler()
        {
            if (cb_visitOneRegisterInsn_IIIIIJI == null)
                cb_visitOneRegisterInsn_IIIIIJI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIIJI_V) n_VisitOneRegisterInsn_IIIIIJI);
            return cb_visitOneRegisterInsn_IIIIIJI;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Seven values arrive from Java: the shared prefix and register a.
        /// </summary>
        static unsafe void n_VisitOneRegisterInsn_IIIIIJI (IntPtr jnienv, IntPtr native__this, int currentAddress, int opcode, int index, int indexType, int target, long literal, int a)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.VisitOneRegisterInsn (currentAddress, opcode, index, indexType, target, literal, a);
        }
#pragma warning restore 0169

        [Register ("visitOneRegisterInsn", "(IIIIIJI)V", "GetVisitOneRegisterInsn_IIIIIJIHandler")]
        public virtual unsafe void VisitOneRegisterInsn (int currentAddress, int opcode, int index, int indexType, int target, long literal, int a)
        {
            const string __id = "visitOneRegisterInsn.(IIIIIJI)V";
            // Seven slots: the shared prefix first, then the single register a in the last slot.
            JniArgumentValue* __args = stackalloc JniArgumentValue [7];
            __args [0] = new JniArgumentValue (currentAddress);
            __args [1] = new JniArgumentValue (opcode);
            __args [2] = new JniArgumentValue (index);
            __args [3] = new JniArgumentValue (indexType);
            __args [4] = new JniArgumentValue (target);
            __args [5] = new JniArgumentValue (literal);
            __args [6] = new JniArgumentValue (a);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        static Delegate cb_visitPackedSwitchPayloadInsn_IIIarrayI;
#pragma warning disable 0169
        static Delegate GetVisitPackedSwitchPayloadInsn_IIIarrayIHandler()
        {
            if (cb_visitPackedSwitchPayloadInsn_IIIarrayI == null)
                cb_visitPackedSwitchPayloadInsn_IIIarrayI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIL_V) n_VisitPackedSwitchPayloadInsn_IIIarrayI);
            return cb_visitPackedSwitchPayloadInsn_IIIarrayI;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Java passes targets as an int[] reference, not as separate values.
        /// </summary>
        static unsafe void n_VisitPackedSwitchPayloadInsn_IIIarrayI (IntPtr jnienv, IntPtr native__this, int currentAddress, int opcode, int firstKey, IntPtr native_targets)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java array into a new managed int[], so the override works on a
            // copy, not on the Java memory.
            int[] targets = (int[]) JNIEnv.GetArray (native_targets, JniHandleOwnership.DoNotTransfer, typeof (int));
            __this.VisitPackedSwitchPayloadInsn (currentAddress, opcode, firstKey, targets);
            // Writes the managed copy back into the Java array after the override returns, so the
            // Java caller sees any change. It is skipped when the array is null. For example, if
            // Java sends {4, 8} and the override sets targets[1] = 12, Java then reads {4, 12}.
            if (targets != null)
                JNIEnv.CopyArray (targets, native_targets);
        }
#pragma warning restore 0169

        [Register ("visitPackedSwitchPayloadInsn", "(III[I)V", "GetVisitPackedSwitchPayloadInsn_IIIarrayIHandler")]
        public virtual unsafe void VisitPackedSwitchPayloadInsn (int currentAddress, int opcode, int firstKey, int[] targets)
        {
            const string __id = "visitPackedSwitchPayloadInsn.(III[I)V";
            // Copies targets into a new Java int[] that is held through a local reference.
            IntPtr native_targets = JNIEnv.NewArray (targets);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (currentAddress);
                __args [1] = new JniArgumentValue (opcode);
                __args [2] = new JniArgumentValue (firstKey);
                __args [3] = new JniArgumentValue (native_targets);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // After the call, changes made on the Java side are copied back into targets, then
                // the local reference is freed. For example, if targets {3, 7} becomes a Java
                // array of length 2 and Java writes 9 at index 0, targets reads {9, 7} afterwards.
                // With a null targets there is nothing to copy back.
                if (targets != null) {
                    JNIEnv.CopyArray (native_targets, targets);
                    // Frees the local reference right away, rather than leaving it to pile up
                    // until the current JNI frame ends.
                    JNIEnv.DeleteLocalRef (native_targets);
                }
                GC.KeepAlive (targets);
            }
        }

        static Delegate cb_visitRegisterRangeInsn_IIIIIJII;
#pragma warning disable 0169
        static Delegate GetVisitRegisterRangeInsn_IIIIIJIIHandler()
        {
            if (cb_visitRegisterRangeInsn_IIIIIJII == null)
                cb_visitRegisterRangeInsn_IIIIIJII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIIJII_V) n_VisitRegisterRangeInsn_IIIIIJII);
            return cb_visitRegisterRangeInsn_IIIIIJII;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// registerCount follows a, as the last of eight values after the receiver.
        /// </summary>
        static unsafe void n_VisitRegisterRangeInsn_IIIIIJII (IntPtr jnienv, IntPtr native__this, int currentAddress, int opcode, int index, int indexType, int target, long literal, int a, int registerCount)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.VisitRegisterRangeInsn (currentAddress, opcode, index, indexType, target, literal, a, registerCount);
        }
#pragma warning restore 0169

        [Register ("visitRegisterRangeInsn", "(IIIIIJII)V", "GetVisitRegisterRangeInsn_IIIIIJIIHandler")]
        public virtual unsafe void VisitRegisterRangeInsn (int currentAddress, int opcode, int index, int indexType, int target, long literal, int a, int registerCount)
        {
            const string __id = "visitRegisterRangeInsn.(IIIIIJII)V";
            // Eight slots for (IIIIIJII)V: the shared prefix, then a and registerCount.
            // visitTwoRegisterInsn has the same JNI signature, so only the method name in __id
            // tells the two apart.
            JniArgumentValue* __args = stackalloc JniArgumentValue [8];
            __args [0] = new JniArgumentValue (currentAddress);
            __args [1] = new JniArgumentValue (opcode);
            __args [2] = new JniArgumentValue (index);
            __args [3] = new JniArgumentValue (indexType);
            __args [4] = new JniArgumentValue (target);
            __args [5] = new JniArgumentValue (literal);
            __args [6] = new JniArgumentValue (a);
            __args [7] = new JniArgumentValue (registerCount);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        static Delegate cb_visitSparseSwitchPayloadInsn_IIarrayIarrayI;
#pragma warning disable 0169
        static Delegate GetVisitSparseSwitchPayloadInsn_IIarrayIarrayIHandler()
        {
            if (cb_visitSparseSwitchPayloadInsn_IIarrayIarrayI == null)
                cb_visitSparseSwitchPayloadInsn_IIarrayIarrayI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIILL_V) n_VisitSparseSwitchPayloadInsn_IIarrayIarrayI);
            return cb_visitSparseSwitchPayloadInsn_IIarrayIarrayI;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        static unsafe void n_VisitSparseSwitchPayloadInsn_IIarrayIarrayI (IntPtr jnienv, IntPtr native__this, int currentAddress, int opcode, IntPtr native_keys, IntPtr native_targets)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Each Java array becomes its own managed copy. A null reference gives null for that
            // parameter only.
            int[] keys = (int[]) JNIEnv.GetArray (native_keys, JniHandleOwnership.DoNotTransfer, typeof (int));
            int[] targets = (int[]) JNIEnv.GetArray (native_targets, JniHandleOwnership.DoNotTransfer, typeof (int));
            __this.VisitSparseSwitchPayloadInsn (currentAddress, opcode, keys, targets);
            // Each array is written back on its own after the override returns, so a change to
            // either one reaches Java.
            if (keys != null)
                JNIEnv.CopyArray (keys, native_keys);
            if (targets != null)
                JNIEnv.CopyArray (targets, native_targets);
        }
#pragma warning restore 0169

        [Register ("visitSparseSwitchPayloadInsn", "(II[I[I)V", "GetVisitSparseSwitchPayloadInsn_IIarrayIarrayIHandler")]
        public virtual unsafe void VisitSparseSwitchPayloadInsn (int currentAddress, int opcode, int[] keys, int[] targets)
        {
            const string __id = "visitSparseSwitchPayloadInsn.(II[I[I)V";
            // Keys and targets each get their own Java copy and local reference. They are passed
            // in the order of (II[I[I)V, keys before targets.
            IntPtr native_keys = JNIEnv.NewArray (keys);
            IntPtr native_targets = JNIEnv.NewArray (targets);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (currentAddress);
                __args [1] = new JniArgumentValue (opcode);
                __args [2] = new JniArgumentValue (native_keys);
                __args [3] = new JniArgumentValue (native_targets);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Handled apart from targets, so a null keys still lets targets be copied back and
                // freed, and the other way round.
                if (keys != null) {
                    JNIEnv.CopyArray (native_keys, keys);
                    JNIEnv.DeleteLocalRef (native_keys);
                }
                if (targets != null) {
                    JNIEnv.CopyArray (native_targets, targets);
                    JNIEnv.DeleteLocalRef (native_targets);
                }
                // Both managed arrays stay reachable until the Java call and the copy-back have
                // finished.
                GC.KeepAlive (keys);
                GC.KeepAlive (targets);
            }
        }

        static Delegate cb_visitThreeRegisterInsn_IIIIIJIII;
#pragma warning disable 0169
        static Delegate GetVisitThreeRegisterInsn_IIIIIJIIIHandler()
        {
            if (cb_visitThreeRegisterInsn_IIIIIJIII == null)
                cb_visitThreeRegisterInsn_IIIIIJIII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIIJIII_V) n_VisitThreeRegisterInsn_IIIIIJIII);
            return cb_visitThreeRegisterInsn_IIIIIJIII;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Nine values arrive from Java: the shared prefix, then registers a, b and c.
        /// </summary>
        static unsafe void n_VisitThreeRegisterInsn_IIIIIJIII (IntPtr jnienv, IntPtr native__this, int currentAddress, int opcode, int index, int indexType, int target, long literal, int a, int b, int c)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.VisitThreeRegisterInsn (currentAddress, opcode, index, indexType, target, literal, a, b, c);
        }
#pragma warning restore 0169

        [Register ("visitThreeRegisterInsn", "(IIIIIJIII)V", "GetVisitThreeRegisterInsn_IIIIIJIIIHandler")]
        public virtual unsafe void VisitThreeRegisterInsn (int currentAddress, int opcode, int index, int indexType, int target, long literal, int a, int b, int c)
        {
            const string __id = "visitThreeRegisterInsn.(IIIIIJIII)V";
            // Nine slots for (IIIIIJIII)V: the shared prefix, then a, b and c.
            JniArgumentValue* __args = stackalloc JniArgumentValue [9];
            __args [0] = new JniArgumentValue (currentAddress);
            __args [1] = new JniArgumentValue (opcode);
            __args [2] = new JniArgumentValue (index);
            __args [3] = new JniArgumentValue (indexType);
            __args [4] = new JniArgumentValue (target);
            __args [5] = new JniArgumentValue (literal);
            __args [6] = new JniArgumentValue (a);
            __args [7] = new JniArgumentValue (b);
            __args [8] = new JniArgumentValue (c);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        static Delegate cb_visitTwoRegisterInsn_IIIIIJII;
#pragma warning disable 0169
        static Delegate GetVisitTwoRegisterInsn_IIIIIJIIHandler()
        {
            if (cb_visitTwoRegisterInsn_IIIIIJII == null)
                cb_visitTwoRegisterInsn_IIIIIJII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIIJII_V) n_VisitTwoRegisterInsn_IIIIIJII);
            return cb_visitTwoRegisterInsn_IIIIIJII;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Eight values arrive from Java. The marshal delegate type is the same as for the
        /// register-range callback, because the signatures match.
        /// </summary>
        static unsafe void n_VisitTwoRegisterInsn_IIIIIJII (IntPtr jnienv, IntPtr native__this, int currentAddress, int opcode, int index, int indexType, int target, long literal, int a, int b)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.VisitTwoRegisterInsn (currentAddress, opcode, index, indexType, target, literal, a, b);
        }
#pragma warning restore 0169

        [Register ("visitTwoRegisterInsn", "(IIIIIJII)V", "GetVisitTwoRegisterInsn_IIIIIJIIHandler")]
        public virtual unsafe void VisitTwoRegisterInsn (int currentAddress, int opcode, int index, int indexType, int target, long literal, int a, int b)
        {
            const string __id = "visitTwoRegisterInsn.(IIIIIJII)V";
            // Eight slots for (IIIIIJII)V: the shared prefix, then a and b. Keep this order apart
            // from visitRegisterRangeInsn, which uses the same shape.
            JniArgumentValue* __args = stackalloc JniArgumentValue [8];
            __args [0] = new JniArgumentValue (currentAddress);
            __args [1] = new JniArgumentValue (opcode);
            __args [2] = new JniArgumentValue (index);
            __args [3] = new JniArgumentValue (indexType);
            __args [4] = new JniArgumentValue (target);
            __args [5] = new JniArgumentValue (literal);
            __args [6] = new JniArgumentValue (a);
            __args [7] = new JniArgumentValue (b);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        static Delegate cb_visitZeroRegisterInsn_IIIIIJ;
#pragma warning disable 0169
        static Delegate GetVisitZeroRegisterInsn_IIIIIJHandler()
        {
            if (cb_visitZeroRegisterInsn_IIIIIJ == null)
                cb_visitZeroRegisterInsn_IIIIIJ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIIJ_V) n_VisitZeroRegisterInsn_IIIIIJ);
            return cb_visitZeroRegisterInsn_IIIIIJ;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Only the shared prefix arrives, with no register values.
        /// </summary>
        static unsafe void n_VisitZeroRegisterInsn_IIIIIJ (IntPtr jnienv, IntPtr native__this, int currentAddress, int opcode, int index, int indexType, int target, long literal)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.VisitZeroRegisterInsn (currentAddress, opcode, index, indexType, target, literal);
        }
#pragma warning restore 0169

        [Register ("visitZeroRegisterInsn", "(IIIIIJ)V", "GetVisitZeroRegisterInsn_IIIIIJHandler")]
        public virtual unsafe void VisitZeroRegisterInsn (int currentAddress, int opcode, int index, int indexType, int target, long literal)
        {
            const string __id = "visitZeroRegisterInsn.(IIIIIJ)V";
            // Six slots: the shared prefix alone, with the long literal in the last slot.
            JniArgumentValue* __args = stackalloc JniArgumentValue [6];
            __args [0] = new JniArgumentValue (currentAddress);
            __args [1] = new JniArgumentValue (opcode);
            __args [2] = new JniArgumentValue (index);
            __args [3] = new JniArgumentValue (indexType);
            __args [4] = new JniArgumentValue (target);
            __args [5] = new JniArgumentValue (literal);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

    }
}

/*
 * Binds a sealed Java subclass of the instruction visitor. The only member it adds is a
 * constructor that takes a ShortArrayCodeOutput and an InstructionPromoter. All visit methods are
 * inherited from InstructionVisitor. Because this type is sealed, no managed override can exist,
 * and visit calls go through the base class's forwarding methods to the Java side.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.DX.Instruction
{
    [Register ("com/tencent/tinker/android/dx/instruction/InstructionWriter", DoNotGenerateAcw=true)]
    public sealed class InstructionWriter : global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionVisitor
    {
        /// <summary>
        /// Member cache for the Java subclass. The overrides below point the runtime at this cache
        /// instead of the base class's cache.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dx/instruction/InstructionWriter", typeof (InstructionWriter));

        /// <summary>
        /// new hides the base class_ref, so this name gives the subclass's Java class handle.
        /// </summary>
        internal new static nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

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

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Required to bind members with constructors")]
        internal InstructionWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/tencent/tinker/android/dx/instruction/ShortArrayCodeOutput;Lcom/tencent/tinker/android/dx/instruction/InstructionPromoter;)V", "")]
        public unsafe InstructionWriter (global::Com.Tencent.Tinker.Android.DX.Instruction.ShortArrayCodeOutput codeOut, global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionPromoter ipmo)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the Java object already exists.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Null arguments are sent to Java as null references. The order must match the
                // constructor signature, with codeOut first.
                __args [0] = new JniArgumentValue ((codeOut == null) ? IntPtr.Zero : ((global::Java.Lang.Object) codeOut).Handle);
                __args [1] = new JniArgumentValue ((ipmo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ipmo).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/android/dx/instruction/ShortArrayCodeOutput;Lcom/tencent/tinker/android/dx/instruction/InstructionPromoter;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/android/dx/instruction/ShortArrayCodeOutput;Lcom/tencent/tinker/android/dx/instruction/InstructionPromoter;)V", this, __args);
            } finally {
                // Both objects stay reachable until Java has built the writer, because only their
                // handles were passed.
                GC.KeepAlive (codeOut);
                GC.KeepAlive (ipmo);
            }
        }

    }
}

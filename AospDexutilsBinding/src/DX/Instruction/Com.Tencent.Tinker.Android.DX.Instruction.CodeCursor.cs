/*
 * Exposes an abstract Java cursor class to .NET through JNI. Each member forwards to the Java peer
 * behind this object, looking the Java member up by name and JNI signature in the shared
 * `_members` table. `Reset` is the only member dispatched virtually and registered with a callback
 * handler, so it alone can be overridden and reached from Java. The other instance calls are
 * nonvirtual. `CodeCursorInvoker` gives the runtime a concrete type for wrapping Java instances of
 * the abstract class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.DX.Instruction
{
    [Register("com/tencent/tinker/android/dx/instruction/CodeCursor", DoNotGenerateAcw = true)]
    public abstract class CodeCursor : global::Java.Lang.Object
    {
        /// <summary>
        /// Binds the Java class name to this managed type. Every call below resolves its Java
        /// method through this one table, using the `__id` string, at the moment the call runs.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/android/dx/instruction/CodeCursor", typeof(CodeCursor));

        /// <summary>
        /// JNI class handle taken from the member table, for code that needs the raw class
        /// reference.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            // Returns the same table as `_members`, so the base `Java.Lang.Object` and the calls
            // in this class share one set of lookups.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference instead of creating a new Java object; `transfer` says
        /// whether this wrapper takes over the JNI reference it is given.
        /// </summary>
        protected CodeCursor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='CodeCursor']"
        [Register(".ctor", "()V", "")]
        public unsafe CodeCursor() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java peer already exists for this object, so creating
            // another would pair one managed object with two Java objects.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
            {
                return;
            }

            // The runtime type is passed rather than `CodeCursor`, so a managed subclass is
            // created as its own Java type and not as the abstract base.
            var __o = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
            // The handle must be stored before `FinishCreateInstance`, which runs the Java
            // no-argument constructor (`()V`) on the instance behind that handle.
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='CodeCursor']/method[@name='advance' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("advance", "(I)V", "")]
        protected unsafe void Advance(int amount)
        {
            // Protected and nonvirtual: the Java `advance` taking one int is called directly, and
            // `amount` is passed as a single JNI int with no range check on the managed side.
            const string __id = "advance.(I)V";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(amount);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='CodeCursor']/method[@name='baseAddressForCursor' and count(parameter)=0]"
        [Register("baseAddressForCursor", "()I", "")]
        public unsafe int BaseAddressForCursor()
        {
            const string __id = "baseAddressForCursor.()I";

            // Nonvirtual invocation runs the Java `baseAddressForCursor` implementation of this
            // class even if a Java subclass overrides it; the int result is returned unchanged.
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='CodeCursor']/method[@name='cursor' and count(parameter)=0]"
        [Register("cursor", "()I", "")]
        public unsafe int Cursor()
        {
            const string __id = "cursor.()I";

            // Same nonvirtual pattern as `BaseAddressForCursor`; `()I` means no arguments and an
            // int result.
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
            return __rm;
        }

        /// <summary>
        /// Cached marshalling delegate for `Reset`, built on the first request and reused
        /// afterwards.
        /// </summary>
        static Delegate? cb_reset;
#pragma warning disable 0169
        static Delegate GetResetHandler()
        {
            return cb_reset ?? (cb_reset = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Reset)));
        }

        /// <summary>
        /// Entry point used when Java calls `reset` on an object backed by managed code. It finds
        /// the existing managed wrapper without taking ownership of the reference, then dispatches
        /// virtually so a managed override runs.
        /// </summary>
        static void n_Reset(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.DX.Instruction.CodeCursor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Reset();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='CodeCursor']/method[@name='reset' and count(parameter)=0]"
        [Register("reset", "()V", "GetResetHandler")]
        public virtual unsafe void Reset()
        {
            const string __id = "reset.()V";
            // Virtual invocation lets a Java-side override of `reset` take effect; the handler
            // name in the Register attribute above is what links a managed override back to Java.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='CodeCursor']/method[@name='setBaseAddress' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register("setBaseAddress", "(II)V", "")]
        public unsafe void SetBaseAddress(int targetAddress, int baseAddress)
        {
            const string __id = "setBaseAddress.(II)V";
            var __args = stackalloc JniArgumentValue[2];
            // Argument order matters: `targetAddress` fills slot 0 and `baseAddress` slot 1,
            // matching `(II)V`. Both are ints, so swapping them at a call site still compiles.
            __args[0] = new JniArgumentValue(targetAddress);
            __args[1] = new JniArgumentValue(baseAddress);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
        }

    }

    [Register("com/tencent/tinker/android/dx/instruction/CodeCursor", DoNotGenerateAcw = true)]
    internal class CodeCursorInvoker : CodeCursor
    {
        /// <summary>
        /// Only wraps existing Java references; the invoker never creates a Java object of its own.
        /// </summary>
        public CodeCursorInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// A separate member table for the invoker. It uses the same Java class name but is keyed
        /// to the invoker type, so lookups made through the invoker resolve against the concrete
        /// wrapper.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/android/dx/instruction/CodeCursor", typeof(CodeCursorInvoker));

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }
    }
}

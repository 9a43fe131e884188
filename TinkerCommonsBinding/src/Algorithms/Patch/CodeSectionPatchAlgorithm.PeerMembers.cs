/*
 * Ties the managed type to the Java class
 * com/tencent/tinker/commons/dexpatcher/algorithms/patch/CodeSectionPatchAlgorithm. The single
 * static _members instance supplies the class reference and the method lookup that every Java call
 * in this class goes through.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch {
    public partial class CodeSectionPatchAlgorithm {

        /// <summary>
        /// new hides the base class's class_ref, so this type reports its own Java class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/algorithms/patch/CodeSectionPatchAlgorithm", typeof (CodeSectionPatchAlgorithm));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Reports this class's own Java class, not the base class's.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // Reports this managed type, not the base class's.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object from its handle. transfer says whether this wrapper takes
        /// ownership of that reference.
        /// </summary>
        protected CodeSectionPatchAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}

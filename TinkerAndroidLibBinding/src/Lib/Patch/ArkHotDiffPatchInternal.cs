/*
 * Managed binding for the Java ArkHotDiffPatchInternal class, a subclass of BasePatchInternal. Its
 * static member table resolves the Java class and method IDs by name. The parameterless
 * constructor creates a matching Java object. TryRecoverArkHotLibrary forwards five arguments to
 * the Java static method and returns its boolean; it needs no instance, so subclasses can call it
 * directly.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tencent.Tinker.Lib.Patch
{
    [Register("com/tencent/tinker/lib/patch/ArkHotDiffPatchInternal", DoNotGenerateAcw = true)]
    public class ArkHotDiffPatchInternal : BasePatchInternal
    {
        /// <summary>
        /// JNI handle of the Java class, taken from the shared member table.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        private static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/lib/patch/ArkHotDiffPatchInternal", typeof(ArkHotDiffPatchInternal));

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected unsafe override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected unsafe override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java object; transfer tells the base class how to take ownership of
        /// javaReference.
        /// </summary>
        protected ArkHotDiffPatchInternal(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe ArkHotDiffPatchInternal() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means a Java object is already attached to this peer, so
            // creating a second one is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() lets a managed subclass have its own Java type instantiated.
            // FinishCreateInstance then runs the Java constructor on the stored handle, so
            // SetHandle must come first.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Register("tryRecoverArkHotLibrary", "(Lcom/tencent/tinker/lib/tinker/Tinker;Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;Landroid/content/Context;Ljava/lang/String;Ljava/io/File;)Z", "")]
        protected static unsafe bool TryRecoverArkHotLibrary(Com.Tencent.Tinker.Lib.Tinker.Tinker manager, Com.Tencent.Tinker.Loader.Shareutil.ShareSecurityCheck checker, Android.Content.Context context, string patchVersionDirectory, Java.IO.File patchFile)
        {
            // The directory path becomes a Java local reference, which the finally block frees
            // even if the call throws.
            IntPtr nativePatchVersionDirectory = JNIEnv.NewString(patchVersionDirectory);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[5];
                args[0] = new JniArgumentValue(manager == null ? IntPtr.Zero : manager.Handle);
                args[1] = new JniArgumentValue(checker == null ? IntPtr.Zero : checker.Handle);
                args[2] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[3] = new JniArgumentValue(nativePatchVersionDirectory);
                args[4] = new JniArgumentValue(patchFile == null ? IntPtr.Zero : patchFile.Handle);
                return _members.StaticMethods.InvokeBooleanMethod("tryRecoverArkHotLibrary.(Lcom/tencent/tinker/lib/tinker/Tinker;Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;Landroid/content/Context;Ljava/lang/String;Ljava/io/File;)Z", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativePatchVersionDirectory);
                // Keeps the managed wrappers reachable until the Java call has returned, so their
                // handles are not released mid-call.
                GC.KeepAlive(manager);
                GC.KeepAlive(checker);
                GC.KeepAlive(context);
                GC.KeepAlive(patchFile);
            }
        }
    }
}

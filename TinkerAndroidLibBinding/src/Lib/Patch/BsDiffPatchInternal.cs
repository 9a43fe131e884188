/*
 * Managed binding for the Java BsDiffPatchInternal class, which extends BasePatchInternal. A
 * static member table resolves the class by name and serves both the constructor and
 * TryRecoverLibraryFiles. That protected static method converts the directory path to a Java
 * string and passes five arguments in the order of its JNI signature. It returns the Java boolean,
 * releasing the string and keeping the wrappers alive until the call ends.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tencent.Tinker.Lib.Patch
{
    [Register("com/tencent/tinker/lib/patch/BsDiffPatchInternal", DoNotGenerateAcw = true)]
    public class BsDiffPatchInternal : BasePatchInternal
    {
        /// <summary>
        /// Raw JNI class handle from the member table, for binding code in this assembly.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        private static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/lib/patch/BsDiffPatchInternal", typeof(BsDiffPatchInternal));

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected unsafe override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected unsafe override System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Attaches to an existing Java object rather than creating one.
        /// </summary>
        protected BsDiffPatchInternal(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe BsDiffPatchInternal() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early if the base constructor left a handle in place, so this peer does not
            // create a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // TransferLocalRef hands the new local reference to the wrapper, which then owns it.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Register("tryRecoverLibraryFiles", "(Lcom/tencent/tinker/lib/tinker/Tinker;Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;Landroid/content/Context;Ljava/lang/String;Ljava/io/File;)Z", "")]
        protected static unsafe bool TryRecoverLibraryFiles(Com.Tencent.Tinker.Lib.Tinker.Tinker manager, Com.Tencent.Tinker.Loader.Shareutil.ShareSecurityCheck checker, Android.Content.Context context, string patchVersionDirectory, Java.IO.File patchFile)
        {
            IntPtr nativePatchVersionDirectory = JNIEnv.NewString(patchVersionDirectory);
            try
            {
                // Slot order follows the signature: Tinker, ShareSecurityCheck, Context, String,
                // File. A null wrapper is sent as IntPtr.Zero, a null Java reference; how that is
                // handled is up to the Java method.
                JniArgumentValue* args = stackalloc JniArgumentValue[5];
                args[0] = new JniArgumentValue(manager == null ? IntPtr.Zero : manager.Handle);
                args[1] = new JniArgumentValue(checker == null ? IntPtr.Zero : checker.Handle);
                args[2] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[3] = new JniArgumentValue(nativePatchVersionDirectory);
                args[4] = new JniArgumentValue(patchFile == null ? IntPtr.Zero : patchFile.Handle);
                return _members.StaticMethods.InvokeBooleanMethod("tryRecoverLibraryFiles.(Lcom/tencent/tinker/lib/tinker/Tinker;Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;Landroid/content/Context;Ljava/lang/String;Ljava/io/File;)Z", args);
            }
            finally
            {
                // Runs on success and on exception, so the string reference is not leaked.
                JNIEnv.DeleteLocalRef(nativePatchVersionDirectory);
                GC.KeepAlive(manager);
                GC.KeepAlive(checker);
                GC.KeepAlive(context);
                GC.KeepAlive(patchFile);
            }
        }
    }
}

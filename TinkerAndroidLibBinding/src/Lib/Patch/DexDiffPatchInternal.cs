/*
 * Managed binding for the Java DexDiffPatchInternal class, which extends BasePatchInternal and
 * adds its own Tag plus two wait-related constants. Two protected static methods forward to Java.
 * TryRecoverDexFiles also takes a PatchResult to pass along, and WaitAndCheckDexOptFile takes a
 * file and the Tinker manager. Both build a stack array of JNI arguments matching their signature
 * strings, call through the class's member table, and keep the passed wrappers alive until Java
 * returns.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tencent.Tinker.Lib.Patch
{
    [Register("com/tencent/tinker/lib/patch/DexDiffPatchInternal", DoNotGenerateAcw = true)]
    public class DexDiffPatchInternal : BasePatchInternal
    {
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Mirrors a Java constant. Its unit and use are set on the Java side, and this value must
        /// match it.
        /// </summary>
        [Register("MAX_WAIT_COUNT")]
        protected const int MaxWaitCount = 120;

        /// <summary>
        /// Hides the inherited Tag const of the same name. Code in this class reads this value;
        /// code that names BasePatchInternal.Tag reads the base one.
        /// </summary>
        [Register("TAG")]
        protected const string Tag = "Tinker.DexDiffPatchInternal";

        /// <summary>
        /// Another mirrored Java constant; this binding alone does not say what unit it is in.
        /// </summary>
        [Register("WAIT_ASYN_OAT_TIME")]
        protected const int WaitAsynOatTime = 10000;

        /// <summary>
        /// Kept separate from the base class's table, so method IDs here resolve against
        /// DexDiffPatchInternal.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/lib/patch/DexDiffPatchInternal", typeof(DexDiffPatchInternal));

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected unsafe override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected unsafe override System.Type ThresholdType => _members.ManagedPeerType;

        protected DexDiffPatchInternal(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe DexDiffPatchInternal() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already attached during base construction means the Java object exists, so
            // no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Register("tryRecoverDexFiles", "(Lcom/tencent/tinker/lib/tinker/Tinker;Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Lcom/tencent/tinker/lib/service/PatchResult;)Z", "")]
        protected static unsafe bool TryRecoverDexFiles(Com.Tencent.Tinker.Lib.Tinker.Tinker manager, Com.Tencent.Tinker.Loader.Shareutil.ShareSecurityCheck checker, Android.Content.Context context, string patchVersionDirectory, Java.IO.File patchFile, Com.Tencent.Tinker.Lib.Service.PatchResult patchResult)
        {
            IntPtr nativePatchVersionDirectory = JNIEnv.NewString(patchVersionDirectory);
            try
            {
                // Six slots, one more than the other TryRecover bindings. The PatchResult comes
                // last, matching the end of the signature string.
                JniArgumentValue* args = stackalloc JniArgumentValue[6];
                args[0] = new JniArgumentValue(manager == null ? IntPtr.Zero : manager.Handle);
                args[1] = new JniArgumentValue(checker == null ? IntPtr.Zero : checker.Handle);
                args[2] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[3] = new JniArgumentValue(nativePatchVersionDirectory);
                args[4] = new JniArgumentValue(patchFile == null ? IntPtr.Zero : patchFile.Handle);
                args[5] = new JniArgumentValue(patchResult == null ? IntPtr.Zero : patchResult.Handle);
                return _members.StaticMethods.InvokeBooleanMethod("tryRecoverDexFiles.(Lcom/tencent/tinker/lib/tinker/Tinker;Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Lcom/tencent/tinker/lib/service/PatchResult;)Z", args);
            }
            finally
            {
                // Releases only the path string. The other arguments are existing wrappers whose
                // references this method does not own.
                JNIEnv.DeleteLocalRef(nativePatchVersionDirectory);
                GC.KeepAlive(manager);
                GC.KeepAlive(checker);
                GC.KeepAlive(context);
                GC.KeepAlive(patchFile);
                GC.KeepAlive(patchResult);
            }
        }

        [Register("waitAndCheckDexOptFile", "(Ljava/io/File;Lcom/tencent/tinker/lib/tinker/Tinker;)Z", "")]
        protected static unsafe bool WaitAndCheckDexOptFile(Java.IO.File patchFile, Com.Tencent.Tinker.Lib.Tinker.Tinker manager)
        {
            // No Java string is created here, so the finally block only keeps the two wrappers
            // alive and has no local reference to delete.
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(patchFile == null ? IntPtr.Zero : patchFile.Handle);
                args[1] = new JniArgumentValue(manager == null ? IntPtr.Zero : manager.Handle);
                return _members.StaticMethods.InvokeBooleanMethod("waitAndCheckDexOptFile.(Ljava/io/File;Lcom/tencent/tinker/lib/tinker/Tinker;)Z", args);
            }
            finally
            {
                GC.KeepAlive(patchFile);
                GC.KeepAlive(manager);
            }
        }
    }
}

/*
 * Managed binding for the Java ResDiffPatchInternal class, a BasePatchInternal subclass with its
 * own Tag. Its member table resolves the Java class once. That table is used both by the
 * constructor, which creates a Java instance, and by TryRecoverResourceFiles, which calls the Java
 * static method of that name. The method follows the same steps as the other TryRecover bindings:
 * make a Java string, fill five argument slots and call, then release the string and keep the
 * wrappers alive in finally.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tencent.Tinker.Lib.Patch
{
    [Register("com/tencent/tinker/lib/patch/ResDiffPatchInternal", DoNotGenerateAcw = true)]
    public class ResDiffPatchInternal : BasePatchInternal
    {
        /// <summary>
        /// JNI handle of the Java class, read from the member table on each access.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hides BasePatchInternal.Tag inside this class, so references to Tag here get this value.
        /// </summary>
        [Register("TAG")]
        protected const string Tag = "Tinker.ResDiffPatchInternal";

        private static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/lib/patch/ResDiffPatchInternal", typeof(ResDiffPatchInternal));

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
        /// Wraps a Java object the runtime already holds.
        /// </summary>
        protected ResDiffPatchInternal(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe ResDiffPatchInternal() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java side is in place, and creating another
            // object would replace it.
            if (Handle != IntPtr.Zero)
                return;

            // The managed runtime type picks which Java class is instantiated.
            // FinishCreateInstance needs the handle set first so it can run the Java constructor.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Register("tryRecoverResourceFiles", "(Lcom/tencent/tinker/lib/tinker/Tinker;Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;Landroid/content/Context;Ljava/lang/String;Ljava/io/File;)Z", "")]
        protected static unsafe bool TryRecoverResourceFiles(Com.Tencent.Tinker.Lib.Tinker.Tinker manager, Com.Tencent.Tinker.Loader.Shareutil.ShareSecurityCheck checker, Android.Content.Context context, string patchVersionDirectory, Java.IO.File patchFile)
        {
            IntPtr nativePatchVersionDirectory = JNIEnv.NewString(patchVersionDirectory);
            try
            {
                // Five slots in signature order; null wrappers go out as IntPtr.Zero.
                JniArgumentValue* args = stackalloc JniArgumentValue[5];
                args[0] = new JniArgumentValue(manager == null ? IntPtr.Zero : manager.Handle);
                args[1] = new JniArgumentValue(checker == null ? IntPtr.Zero : checker.Handle);
                args[2] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[3] = new JniArgumentValue(nativePatchVersionDirectory);
                args[4] = new JniArgumentValue(patchFile == null ? IntPtr.Zero : patchFile.Handle);
                return _members.StaticMethods.InvokeBooleanMethod("tryRecoverResourceFiles.(Lcom/tencent/tinker/lib/tinker/Tinker;Lcom/tencent/tinker/loader/shareutil/ShareSecurityCheck;Landroid/content/Context;Ljava/lang/String;Ljava/io/File;)Z", args);
            }
            finally
            {
                // Frees the directory string's local reference and keeps the four wrappers
                // reachable until the Java call has finished.
                JNIEnv.DeleteLocalRef(nativePatchVersionDirectory);
                GC.KeepAlive(manager);
                GC.KeepAlive(checker);
                GC.KeepAlive(context);
                GC.KeepAlive(patchFile);
            }
        }
    }
}

/*
 * Wraps a Java AbstractPatch instance whose concrete Java class has no managed binding, so managed
 * code can still call tryPatch on it. A static member table resolves the Java class once. TryPatch
 * marshals its three arguments to JNI values, dispatches through that table and releases the
 * temporary Java string afterward.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tencent.Tinker.Lib.Patch
{
    [Register("com/tencent/tinker/lib/patch/AbstractPatch", DoNotGenerateAcw = true)]
    internal class AbstractPatchInvoker : AbstractPatch
    {
        /// <summary>
        /// Looked up by the Java class name and shared by every instance. Both overrides below
        /// return data from it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/lib/patch/AbstractPatch", typeof(AbstractPatchInvoker));

        /// <summary>
        /// Used when the runtime already holds a Java reference; transfer says whether this wrapper
        /// takes over that reference.
        /// </summary>
        public AbstractPatchInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected unsafe override System.Type ThresholdType => _members.ManagedPeerType;

        [Register("tryPatch", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/tinker/lib/service/PatchResult;)Z", "GetTryPatch_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_tinker_lib_service_PatchResult_Handler")]
        public override unsafe bool TryPatch(Android.Content.Context context, string tempPatchPath, Com.Tencent.Tinker.Lib.Service.PatchResult patchResult)
        {
            IntPtr nativeTempPatchPath = JNIEnv.NewString(tempPatchPath);
            try
            {
                // Argument slots must stay in the order of the types in the signature string:
                // Context, String, PatchResult. A null managed argument is sent as a null Java
                // reference. The abstract invoke lets Java dispatch to the concrete override.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(nativeTempPatchPath);
                args[2] = new JniArgumentValue(patchResult == null ? IntPtr.Zero : patchResult.Handle);
                return _members.InstanceMethods.InvokeAbstractBooleanMethod("tryPatch.(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/tinker/lib/service/PatchResult;)Z", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeTempPatchPath);
                GC.KeepAlive(context);
                GC.KeepAlive(patchResult);
            }
        }
    }
}

/*
 * Gives C# access to three static Java methods that take an Android Context, reached through a
 * managed peer for the Java class. One static JniPeerMembers table resolves the Java class by its
 * JNI name and caches method lookups, and every property and call goes through it. Each static
 * wrapper puts the context handle into a one-slot stack argument array, calls the Java method by
 * name and signature, converts the result, and keeps the context reachable until the call ends.
 * The type derives from the ShareTinkerInternals peer and hides its same-named statics with new.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Lib.Util
{
    [Register("com/tencent/tinker/lib/util/TinkerServiceInternals", DoNotGenerateAcw = true)]
    public class TinkerServiceInternals : global::Com.Tencent.Tinker.Loader.Shareutil.ShareTinkerInternals
    {

        /// <summary>
        /// Returns the JNI handle of this Java class, resolved through _members; new hides the base
        /// type's class_ref so code using this type reaches its own Java class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the runtime this type's member table, so inherited wrapper logic resolves methods
        /// against this Java class rather than the base class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType both point at this type, so the runtime treats it as
        /// its own boundary when dispatching calls for this peer and its subclasses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer states whether the new peer takes over that
        /// reference or leaves ownership with the caller.
        /// </summary>
        protected TinkerServiceInternals(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The base receives IntPtr.Zero, so no Java object is attached yet; one is then created
        /// with the Java no-argument constructor.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe TinkerServiceInternals()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already attached to this peer, so creating
            // a second Java instance is skipped.
            if (Handle != IntPtr.Zero)
                return;

            try
            {

                JniObjectReference o;
                // GetType() is passed so a managed subclass gets its matching Java type, and "()V"
                // selects the no-argument constructor.
                o = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                // The peer takes ownership of the local reference from the start call, so it is
                // not deleted here.
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes the two-step creation started above, using the same signature and no
                // arguments, once the handle is set.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Member table keyed by the JNI class name; every name and signature string below must
        /// match the Java class exactly, or the lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/lib/util/TinkerServiceInternals", typeof(TinkerServiceInternals));

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.util']/class[@name='TinkerServiceInternals']/method[@name='getTinkerPatchServiceName'][@return='java.lang.String']"
        [Register("getTinkerPatchServiceName", "(Landroid/content/Context;)Ljava/lang/String;", "")]
        public static unsafe new string? GetTinkerPatchServiceName(global::Android.Content.Context context)
        {
            try
            {
                // A single stack slot holds the one argument and lives until the method returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null context is sent as a JNI null (IntPtr.Zero) instead of failing here.
                __args[0] = new JniArgumentValue(context is null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // The key is the method name, a dot, then the JNI signature: one Context in, a
                // java.lang.String out.
                var __rm = _members.StaticMethods.InvokeObjectMethod("getTinkerPatchServiceName.(Landroid/content/Context;)Ljava/lang/String;", __args);
                // TransferLocalRef lets GetString release the returned local reference after
                // copying the text into a managed string.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the managed context alive until after the JNI call, so its handle in
                // __args stays valid for the whole call.
                global::System.GC.KeepAlive(context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.util']/class[@name='TinkerServiceInternals']/method[@name='isInTinkerPatchServiceProcess'][@return='boolean']"
        [Register("isInTinkerPatchServiceProcess", "(Landroid/content/Context;)Z", "")]
        public static unsafe new bool IsInTinkerPatchServiceProcess(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context is null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // The Java boolean is returned unchanged; no reference is created, so nothing
                // needs releasing.
                var __rm = _members.StaticMethods.InvokeBooleanMethod("isInTinkerPatchServiceProcess.(Landroid/content/Context;)Z", __args);
                return __rm;
            }
            finally
            {
                global::System.GC.KeepAlive(context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.util']/class[@name='TinkerServiceInternals']/method[@name='isTinkerPatchServiceRunning'][@return='boolean']"
        [Register("isTinkerPatchServiceRunning", "(Landroid/content/Context;)Z", "")]
        public static unsafe new bool IsTinkerPatchServiceRunning(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context is null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                var __rm = _members.StaticMethods.InvokeBooleanMethod("isTinkerPatchServiceRunning.(Landroid/content/Context;)Z", __args);
                return __rm;
            }
            finally
            {
                global::System.GC.KeepAlive(context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.util']/class[@name='TinkerServiceInternals']/method[@name='killTinkerPatchServiceProcess'][@return='void']"
        [Register("killTinkerPatchServiceProcess", "(Landroid/content/Context;)V", "")]
        public static unsafe new void KillTinkerPatchServiceProcess(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context is null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // Void call: only its effect on the Java side remains, and there is no result to
                // convert.
                _members.StaticMethods.InvokeVoidMethod("killTinkerPatchServiceProcess.(Landroid/content/Context;)V", __args);
            }
            finally
            {
                global::System.GC.KeepAlive(context);
            }
        }

    }
}

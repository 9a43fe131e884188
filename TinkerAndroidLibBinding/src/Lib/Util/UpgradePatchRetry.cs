/*
 * Wraps a Java class so that C# can construct it, obtain an instance from its static getInstance,
 * and call or override its instance methods. All calls share one static JniPeerMembers table keyed
 * by the Java class name. Each virtual method works in two directions: a call from C# runs the
 * Java method through InvokeVirtual..., while Java reaches a C# override through a static n_
 * callback that rebuilds the managed peer from the raw handle and calls the virtual method. The
 * Get...Handler methods create those callback delegates on first use and cache them in static
 * fields, and each Register attribute names its handler so the runtime can find it. String
 * arguments become Java local references that are released after each call, and object arguments
 * are kept alive until the call finishes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Lib.Util
{

    // Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.lib.util']/class[@name='UpgradePatchRetry']"
    [Register("com/tencent/tinker/lib/util/UpgradePatchRetry", DoNotGenerateAcw = true)]
    public class UpgradePatchRetry : global::Java.Lang.Object
    {

        /// <summary>
        /// Returns the JNI handle of this Java class, resolved through _members; new hides the
        /// inherited class_ref.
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
        /// against this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType both point at this type, marking it as the boundary the
        /// runtime uses when dispatching calls for this peer and its subclasses.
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
        /// Wraps an existing Java reference, for example one returned from Java; transfer states
        /// who owns that reference afterwards.
        /// </summary>
        protected UpgradePatchRetry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.lib.util']/class[@name='UpgradePatchRetry']/constructor[@name='UpgradePatchRetry' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe UpgradePatchRetry(global::Android.Content.Context context)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already attached to this peer, so the
            // constructor stops instead of creating a second one.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null context is sent as a JNI null rather than failing on the managed side.
                __args[0] = new JniArgumentValue(context is null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                JniObjectReference o;
                // The signature selects the Java constructor that takes one Context, and GetType()
                // lets a managed subclass get its own Java type.
                o = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;)V", GetType(), __args);
                // The peer takes ownership of the local reference, so it is not deleted here.
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                // Second step of creation, using the same signature and arguments as the start
                // call.
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;)V", this, __args);
            }
            finally
            {
                // Keeps context reachable until the Java constructor has run, so the handle in
                // __args stays valid.
                global::System.GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Member table keyed by the JNI class name; the method names and signatures used below are
        /// looked up in it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/lib/util/UpgradePatchRetry", typeof(UpgradePatchRetry));

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.util']/class[@name='UpgradePatchRetry']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']][@return='com.tencent.tinker.lib.util.UpgradePatchRetry']"
        [Register("getInstance", "(Landroid/content/Context;)Lcom/tencent/tinker/lib/util/UpgradePatchRetry;", "")]
        public static unsafe global::Com.Tencent.Tinker.Lib.Util.UpgradePatchRetry GetInstance(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context is null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // Static call: one Context in, an instance of this same Java class out.
                var __rm = _members.StaticMethods.InvokeObjectMethod("getInstance.(Landroid/content/Context;)Lcom/tencent/tinker/lib/util/UpgradePatchRetry;", __args);
                // Wraps the returned reference as an UpgradePatchRetry peer and takes over the
                // local reference, so it is not released separately.
                return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Util.UpgradePatchRetry>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                // Keeps context reachable until the static call has returned.
                global::System.GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Cached delegate for the onPatchListenerCheck callback; it stays null until the handler
        /// below is first requested, then it is reused.
        /// </summary>
        static Delegate? cb_onPatchListenerCheck_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Found by name through the Register attribute on OnPatchListenerCheck when the runtime
        /// wires Java native methods to a managed subclass.
        /// </summary>
        static Delegate GetOnPatchListenerCheck_Ljava_lang_String_Handler()
        {
            // The delegate is built only on first request; later requests return the same
            // instance.
            if (cb_onPatchListenerCheck_Ljava_lang_String_ == null)
                cb_onPatchListenerCheck_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_OnPatchListenerCheck_Ljava_lang_String_);
            return cb_onPatchListenerCheck_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point from Java: gets the managed peer for native__this, copies md5 into a managed
        /// string, and calls the virtual method, so a C# override runs.
        /// </summary>
        static bool n_OnPatchListenerCheck_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_md5)
        {
            // DoNotTransfer: the references belong to the Java caller and stay valid for the call,
            // so they are not released here.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Util.UpgradePatchRetry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var md5 = JNIEnv.GetString(native_md5, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.OnPatchListenerCheck(md5);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.util']/class[@name='UpgradePatchRetry']/method[@name='onPatchListenerCheck' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("onPatchListenerCheck", "(Ljava/lang/String;)Z", "GetOnPatchListenerCheck_Ljava_lang_String_Handler")]
        public virtual unsafe bool OnPatchListenerCheck(string? md5)
        {
            // The Java string created here is a local reference; the finally block deletes it, so
            // repeated calls do not pile up local references.
            IntPtr native_md5 = JNIEnv.NewString(md5);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_md5);
                // InvokeVirtualBooleanMethod is given this peer, so the runtime can compare its
                // type with the declaring type to choose how the Java method is dispatched.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("onPatchListenerCheck.(Ljava/lang/String;)Z", this, __args);
                return __rm;
            }
            finally
            {
                // Runs even when the call throws, so the string reference is always released.
                JNIEnv.DeleteLocalRef(native_md5);
            }
        }

        /// <summary>
        /// Cached delegate for the onPatchResetMaxCheck callback, filled on first request.
        /// </summary>
        static Delegate? cb_onPatchResetMaxCheck_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnPatchResetMaxCheck_Ljava_lang_String_Handler()
        {
            if (cb_onPatchResetMaxCheck_Ljava_lang_String_ == null)
                cb_onPatchResetMaxCheck_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_OnPatchResetMaxCheck_Ljava_lang_String_);
            return cb_onPatchResetMaxCheck_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-C# entry for onPatchResetMaxCheck: peer lookup and string copy without taking
        /// ownership, then the virtual call.
        /// </summary>
        static bool n_OnPatchResetMaxCheck_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_md5)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Util.UpgradePatchRetry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var md5 = JNIEnv.GetString(native_md5, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.OnPatchResetMaxCheck(md5);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.util']/class[@name='UpgradePatchRetry']/method[@name='onPatchResetMaxCheck' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("onPatchResetMaxCheck", "(Ljava/lang/String;)Z", "GetOnPatchResetMaxCheck_Ljava_lang_String_Handler")]
        public virtual unsafe bool OnPatchResetMaxCheck(string? md5)
        {
            // Local reference for md5, deleted in the finally block below.
            IntPtr native_md5 = JNIEnv.NewString(md5);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_md5);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("onPatchResetMaxCheck.(Ljava/lang/String;)Z", this, __args);
                return __rm;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_md5);
            }
        }

        /// <summary>
        /// Cached delegate for the no-argument onPatchRetryLoad callback.
        /// </summary>
        static Delegate? cb_onPatchRetryLoad;
#pragma warning disable 0169
        static Delegate GetOnPatchRetryLoadHandler()
        {
            if (cb_onPatchRetryLoad == null)
                cb_onPatchRetryLoad = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_OnPatchRetryLoad);
            return cb_onPatchRetryLoad;
        }

        /// <summary>
        /// With no arguments, only the peer lookup is needed before calling the virtual method.
        /// </summary>
        static bool n_OnPatchRetryLoad(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Util.UpgradePatchRetry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.OnPatchRetryLoad();
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.util']/class[@name='UpgradePatchRetry']/method[@name='onPatchRetryLoad' and count(parameter)=0]"
        [Register("onPatchRetryLoad", "()Z", "GetOnPatchRetryLoadHandler")]
        public virtual unsafe bool OnPatchRetryLoad()
        {
            // Name plus signature with no arguments and a boolean result; null is passed as the
            // argument pointer because nothing is sent.
            const string __id = "onPatchRetryLoad.()Z";
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
            return __rm;
        }

        /// <summary>
        /// Cached delegate for the onPatchServiceResult callback, which takes no arguments and
        /// returns nothing.
        /// </summary>
        static Delegate? cb_onPatchServiceResult;
#pragma warning disable 0169
        static Delegate GetOnPatchServiceResultHandler()
        {
            if (cb_onPatchServiceResult == null)
                cb_onPatchServiceResult = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_OnPatchServiceResult);
            return cb_onPatchServiceResult;
        }

        /// <summary>
        /// Callback from Java: finds the peer and runs OnPatchServiceResult, with no result to send
        /// back.
        /// </summary>
        static void n_OnPatchServiceResult(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Util.UpgradePatchRetry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnPatchServiceResult();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.util']/class[@name='UpgradePatchRetry']/method[@name='onPatchServiceResult' and count(parameter)=0]"
        [Register("onPatchServiceResult", "()V", "GetOnPatchServiceResultHandler")]
        public virtual unsafe void OnPatchServiceResult()
        {
            const string __id = "onPatchServiceResult.()V";
            // No arguments and no result, so there is no argument array and no cleanup.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Cached delegate for the onPatchServiceStart callback, which receives an Intent.
        /// </summary>
        static Delegate? cb_onPatchServiceStart_Landroid_content_Intent_;
#pragma warning disable 0169
        static Delegate GetOnPatchServiceStart_Landroid_content_Intent_Handler()
        {
            if (cb_onPatchServiceStart_Landroid_content_Intent_ == null)
                cb_onPatchServiceStart_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnPatchServiceStart_Landroid_content_Intent_);
            return cb_onPatchServiceStart_Landroid_content_Intent_;
        }

        static void n_OnPatchServiceStart_Landroid_content_Intent_(IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Util.UpgradePatchRetry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the incoming Intent reference without taking ownership, since the Java caller
            // still holds it.
            var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(native_intent, JniHandleOwnership.DoNotTransfer)!;
            __this.OnPatchServiceStart(intent);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.util']/class[@name='UpgradePatchRetry']/method[@name='onPatchServiceStart' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
        [Register("onPatchServiceStart", "(Landroid/content/Intent;)V", "GetOnPatchServiceStart_Landroid_content_Intent_Handler")]
        public virtual unsafe void OnPatchServiceStart(global::Android.Content.Intent? intent)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null intent is sent as a JNI null.
                __args[0] = new JniArgumentValue(intent is null ? IntPtr.Zero : ((global::Java.Lang.Object)intent).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onPatchServiceStart.(Landroid/content/Intent;)V", this, __args);
            }
            finally
            {
                // Keeps intent reachable until the Java call returns, so its handle in __args
                // stays valid.
                global::System.GC.KeepAlive(intent);
            }
        }

        /// <summary>
        /// Cached delegate for the setMaxRetryCount callback, which receives an int.
        /// </summary>
        static Delegate? cb_setMaxRetryCount_I;
#pragma warning disable 0169
        static Delegate GetSetMaxRetryCount_IHandler()
        {
            if (cb_setMaxRetryCount_I == null)
                cb_setMaxRetryCount_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetMaxRetryCount_I);
            return cb_setMaxRetryCount_I;
        }

        /// <summary>
        /// count arrives as a plain JNI int, so no conversion or release is needed.
        /// </summary>
        static void n_SetMaxRetryCount_I(IntPtr jnienv, IntPtr native__this, int count)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Util.UpgradePatchRetry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetMaxRetryCount(count);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.util']/class[@name='UpgradePatchRetry']/method[@name='setMaxRetryCount' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("setMaxRetryCount", "(I)V", "GetSetMaxRetryCount_IHandler")]
        public virtual unsafe void SetMaxRetryCount(int count)
        {
            const string __id = "setMaxRetryCount.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The int is stored by value; with no reference to release, this method needs no
            // try/finally.
            __args[0] = new JniArgumentValue(count);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Cached delegate for the setRetryEnable callback, which receives a boolean.
        /// </summary>
        static Delegate? cb_setRetryEnable_Z;
#pragma warning disable 0169
        static Delegate GetSetRetryEnable_ZHandler()
        {
            if (cb_setRetryEnable_Z == null)
                cb_setRetryEnable_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetRetryEnable_Z);
            return cb_setRetryEnable_Z;
        }

        /// <summary>
        /// enable arrives as a JNI boolean and is passed straight to the virtual method.
        /// </summary>
        static void n_SetRetryEnable_Z(IntPtr jnienv, IntPtr native__this, bool enable)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Lib.Util.UpgradePatchRetry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetRetryEnable(enable);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.lib.util']/class[@name='UpgradePatchRetry']/method[@name='setRetryEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("setRetryEnable", "(Z)V", "GetSetRetryEnable_ZHandler")]
        public virtual unsafe void SetRetryEnable(bool enable)
        {
            const string __id = "setRetryEnable.(Z)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The boolean is stored by value in the single argument slot, so nothing needs
            // releasing after the call.
            __args[0] = new JniArgumentValue(enable);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

    }
}

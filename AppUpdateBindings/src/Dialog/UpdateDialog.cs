/*
 * Lets managed code create and drive a Java update dialog, and lets Java call back into managed
 * overrides of its methods. For each Java method there is a pair: a public virtual method that
 * passes its arguments to Java through the shared _members table, and a static n_ method that Java
 * reaches through a delegate from a Get…Handler. The n_ method looks up the managed object for the
 * Java "this" and calls the virtual method. Each Register attribute ties a managed method to its
 * Java name and signature and names its handler getter.
 */
using System;

namespace Com.Dalvarix.Appupdate.Dialog
{
    [global::Android.Runtime.Register("com/dalvarix/appupdate/dialog/UpdateDialog", DoNotGenerateAcw = true)]
    public class UpdateDialog : global::Android.App.Dialog, global::Android.Views.View.IOnClickListener, global::Com.Dalvarix.Appupdate.Listener.IOnDownloadListener
    {
        /// <summary>
        /// One member table for this Java class, shared by every instance, constructor call and
        /// method call below.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/dalvarix/appupdate/dialog/UpdateDialog", typeof(UpdateDialog));

        /// <summary>
        /// Cached callback delegates, one per overridable Java method, each built on first request
        /// and reused afterwards.
        /// </summary>
        private static Delegate cb_done_Ljava_io_File_;
        private static Delegate cb_downloading_II;
        private static Delegate cb_error_Ljava_lang_Exception_;
        private static Delegate cb_onClick_Landroid_view_View_;
        private static Delegate cb_start;

        /// <summary>
        /// JNI handle of the Java class itself, not of any instance.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
        /// binding stands for, so subclasses can be told apart from it.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the JNI
        /// reference.
        /// </summary>
        protected UpdateDialog(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe UpdateDialog(global::Android.Content.Context context)
            : base(IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java object already exists and this is its managed peer,
            // so creating a second Java object is skipped.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
            // A null context is passed to Java as a null reference.
            args[0] = new global::Java.Interop.JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
            // Passing GetType() lets a managed subclass get an instance of its own Java class
            // rather than the base one.
            global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;)V", GetType(), args);
            // The new local reference is handed to this object, which owns it from here on.
            SetHandle(reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            // The Java constructor runs in FinishCreateInstance, after the handle is set, so any
            // callbacks it makes can already find this managed object.
            _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;)V", this, args);
            // Keeps context reachable until the JNI calls are done, so its handle stays valid
            // while Java uses it.
            GC.KeepAlive(context);
        }

        private static Delegate GetDone_Ljava_io_File_Handler()
        {
            if (cb_done_Ljava_io_File_ == null)
            {
                // Wraps n_Done_Ljava_io_File_ so Java can call it.
                cb_done_Ljava_io_File_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Done_Ljava_io_File_));
            }
            return cb_done_Ljava_io_File_;
        }

        private static void n_Done_Ljava_io_File_(IntPtr jnienv, IntPtr native__this, IntPtr native_apk)
        {
            // DoNotTransfer is used because the incoming references belong to the JNI call, not to
            // these wrappers.
            UpdateDialog dialog = global::Java.Lang.Object.GetObject<UpdateDialog>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Java.IO.File apk = global::Java.Lang.Object.GetObject<Java.IO.File>(native_apk, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Dispatches to the virtual method, so a managed override receives Java's call.
            dialog.Done(apk);
        }

        [global::Android.Runtime.Register("done", "(Ljava/io/File;)V", "GetDone_Ljava_io_File_Handler")]
        public virtual unsafe void Done(Java.IO.File apk)
        {
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
            args[0] = new global::Java.Interop.JniArgumentValue(apk == null ? IntPtr.Zero : apk.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("done.(Ljava/io/File;)V", this, args);
            // Keeps apk alive until Java has returned, because only its raw handle was passed.
            GC.KeepAlive(apk);
        }

        private static Delegate GetDownloading_IIHandler()
        {
            if (cb_downloading_II == null)
            {
                cb_downloading_II = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, int>(n_Downloading_II));
            }
            return cb_downloading_II;
        }

        private static void n_Downloading_II(IntPtr jnienv, IntPtr native__this, int max, int progress)
        {
            // Primitive ints arrive by value and need no lookup. Only the Java object for this is
            // resolved.
            global::Java.Lang.Object.GetObject<UpdateDialog>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).Downloading(max, progress);
        }

        [global::Android.Runtime.Register("downloading", "(II)V", "GetDownloading_IIHandler")]
        public virtual unsafe void Downloading(int max, int progress)
        {
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[2];
            args[0] = new global::Java.Interop.JniArgumentValue(max);
            args[1] = new global::Java.Interop.JniArgumentValue(progress);
            _members.InstanceMethods.InvokeVirtualVoidMethod("downloading.(II)V", this, args);
        }

        private static Delegate GetError_Ljava_lang_Exception_Handler()
        {
            if (cb_error_Ljava_lang_Exception_ == null)
            {
                cb_error_Ljava_lang_Exception_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Error_Ljava_lang_Exception_));
            }
            return cb_error_Ljava_lang_Exception_;
        }

        private static void n_Error_Ljava_lang_Exception_(IntPtr jnienv, IntPtr native__this, IntPtr native_e)
        {
            // Resolves the dialog and the exception from their JNI handles before dispatching to
            // Error.
            UpdateDialog dialog = global::Java.Lang.Object.GetObject<UpdateDialog>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Exception e = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception>(native_e, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            dialog.Error(e);
        }

        [global::Android.Runtime.Register("error", "(Ljava/lang/Exception;)V", "GetError_Ljava_lang_Exception_Handler")]
        public virtual unsafe void Error(global::Java.Lang.Exception e)
        {
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
            args[0] = new global::Java.Interop.JniArgumentValue(e == null ? IntPtr.Zero : e.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("error.(Ljava/lang/Exception;)V", this, args);
            GC.KeepAlive(e);
        }

        private static Delegate GetOnClick_Landroid_view_View_Handler()
        {
            if (cb_onClick_Landroid_view_View_ == null)
            {
                cb_onClick_Landroid_view_View_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnClick_Landroid_view_View_));
            }
            return cb_onClick_Landroid_view_View_;
        }

        /// <summary>
        /// Called by Java when a view whose listener is this dialog is clicked.
        /// </summary>
        private static void n_OnClick_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_v)
        {
            UpdateDialog dialog = global::Java.Lang.Object.GetObject<UpdateDialog>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Android.Views.View v = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_v, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            dialog.OnClick(v);
        }

        [global::Android.Runtime.Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
        public virtual unsafe void OnClick(global::Android.Views.View v)
        {
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
            args[0] = new global::Java.Interop.JniArgumentValue(v == null ? IntPtr.Zero : v.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onClick.(Landroid/view/View;)V", this, args);
            GC.KeepAlive(v);
        }

        private static Delegate GetStartHandler()
        {
            if (cb_start == null)
            {
                cb_start = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Start));
            }
            return cb_start;
        }

        /// <summary>
        /// start takes no arguments, so only the Java object for this has to be resolved.
        /// </summary>
        private static void n_Start(IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<UpdateDialog>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).Start();
        }

		[global::Android.Runtime.Register("start", "()V", "GetStartHandler")]
        public virtual unsafe void Start()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("start.()V", this, null);
        }
    }
}

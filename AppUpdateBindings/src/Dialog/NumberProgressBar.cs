/*
 * Exposes a Java progress-bar view to C# code on Android by forwarding each member call through
 * JNI, and lets Java call back into managed overrides. Each public member packs its arguments into
 * a stack-allocated JniArgumentValue buffer and calls the Java method found by its
 * "name.signature" key on the shared static _members table. Each Java-visible member also has a
 * cached delegate field, a Get…Handler method that fills it on first use, and an n_ method. The n_
 * method recovers the managed peer from the JNI handle and calls the virtual member, so a C#
 * subclass override runs even when Java makes the call. The nested ProgressTextVisibility wraps a
 * Java enum the same way and is the argument type for SetProgressTextVisibility.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Views;
using Android.Content;
using Android.Util;
using Com.Dalvarix.Appupdate.Dialog;
using views = Android.Views;

namespace Com.Dalvarix.Appupdate.Dialog
{
    /// <summary>
    /// Binds this managed type to the Java class named in the attribute; DoNotGenerateAcw means the
    /// Java class already exists, so no new Java wrapper class is emitted for this type itself.
    /// </summary>
    [Register("com/dalvarix/appupdate/dialog/NumberProgressBar", DoNotGenerateAcw = true)]
    public class NumberProgressBar : View
    {
        /// <summary>
        /// Raw JNI class handle of the bound Java class, taken from the same _members table that
        /// every member call below uses.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the runtime the per-class lookup table; the InvokeVirtual* calls and
        /// StartCreateInstance below all resolve their Java methods through it.
        /// </summary>
        public override Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The runtime compares the object's type with ThresholdType/ThresholdClass to decide how
        /// to dispatch: an exact NumberProgressBar gets a normal virtual Java call, while a managed
        /// subclass gets a non-virtual call to this class's Java method, so an override that calls
        /// base does not bounce back into itself.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Paired with ThresholdClass above; ManagedPeerType is typeof(NumberProgressBar), as
        /// passed to the XAPeerMembers constructor at the end of the class.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one; transfer says whether
        /// this wrapper takes over the given JNI reference or only borrows it.
        /// </summary>
        protected NumberProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        /// <summary>
        /// Creates a new Java instance through the Java (Context) constructor; a null context is
        /// passed to Java as a null reference.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe NumberProgressBar(Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle can already be set when Java created the object first and this managed peer
            // is being attached to it, so creating a second Java object here must be skipped.
            if (Handle != IntPtr.Zero)
                return;

            // One JNI argument slot per Java constructor parameter, held on the stack so nothing
            // is allocated on the managed heap for the call.
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            __args[0] = new Java.Interop.JniArgumentValue((context == null) ? IntPtr.Zero : ((Java.Lang.Object)context).Handle);
            // Allocates the Java object of the class matching GetType(), so a managed subclass
            // gets its own Java counterpart, but does not run the Java constructor yet.
            var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;)V", GetType(), __args);
            // The wrapper must own the handle before the constructor runs, because the Java
            // constructor may call overridable methods that route back through the n_ handlers to
            // this object; TransferLocalRef lets the wrapper take over and release the local
            // reference.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor matching the signature on the object just created, with
            // the same argument buffer.
            _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;)V", this, __args);
            // Keeps the managed context wrapper reachable until Java has finished with its raw
            // handle; otherwise it could be collected while the handle in __args is still in use.
            GC.KeepAlive(context);
        }

        /// <summary>
        /// Same two-step creation as the one-argument constructor, adding the attribute set that
        /// layout inflation passes in; either argument may be null.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe NumberProgressBar(Context context, IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the Java side already made the object and is activating this
            // peer.
            if (Handle != IntPtr.Zero)
                return;

            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[2];
            __args[0] = new Java.Interop.JniArgumentValue((context == null) ? IntPtr.Zero : ((Java.Lang.Object)context).Handle);
            __args[1] = new Java.Interop.JniArgumentValue((attrs == null) ? IntPtr.Zero : ((Java.Lang.Object)attrs).Handle);
            // The key string must match the registered signature exactly; a mismatch fails when
            // the Java method is looked up at run time.
            var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
            // Both reference arguments are kept alive until the constructor call returns, for the
            // same reason as in the one-argument constructor.
            GC.KeepAlive(context);
            GC.KeepAlive(attrs);
        }

        /// <summary>
        /// Adds the default style attribute; being an int, it is copied straight into its argument
        /// slot with no reference handling.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe NumberProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[3];
            __args[0] = new Java.Interop.JniArgumentValue((context == null) ? IntPtr.Zero : ((Java.Lang.Object)context).Handle);
            __args[1] = new Java.Interop.JniArgumentValue((attrs == null) ? IntPtr.Zero : ((Java.Lang.Object)attrs).Handle);
            __args[2] = new Java.Interop.JniArgumentValue(defStyleAttr);
            var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
            // Only the two reference arguments need to be kept alive; defStyleAttr is a plain
            // value already copied into the buffer.
            GC.KeepAlive(context);
            GC.KeepAlive(attrs);
        }

        /// <summary>
        /// Cached callback that Java uses to reach an overriding Max getter; it stays null until
        /// the runtime first asks for it.
        /// </summary>
        static Delegate cb_getMax;

        /// <summary>
        /// Named in the Register attribute on the Max getter; the runtime calls it only when a
        /// managed subclass overrides the member, and the null check makes the delegate get built
        /// once and reused afterwards.
        /// </summary>
        static Delegate GetGetMaxHandler()
        {
            if (cb_getMax == null)
                cb_getMax = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32>)n_GetMax);
            return cb_getMax;
        }

        /// <summary>
        /// Entry point from Java: jnienv is the calling thread's JNI environment and native__this
        /// is the Java object whose getMax was called.
        /// </summary>
        static Int32 n_GetMax(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference belongs to the JNI call frame; this looks up the
            // existing managed peer rather than taking over the handle.
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Goes through the virtual property, so an overriding getter in a subclass supplies
            // the value returned to Java.
            return __this.Max;
        }

        /// <summary>
        /// Cached callback for setMax, filled lazily by GetSetMax_IHandler in the same way as
        /// cb_getMax.
        /// </summary>
        static Delegate cb_setMax_I;

        static Delegate GetSetMax_IHandler()
        {
            if (cb_setMax_I == null)
                cb_setMax_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32>)n_SetMax_I);
            return cb_setMax_I;
        }

        /// <summary>
        /// Java-to-managed path for setMax; the int arrives already converted and is passed on
        /// unchanged.
        /// </summary>
        static void n_SetMax_I(IntPtr jnienv, IntPtr native__this, Int32 maxProgress)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Max = maxProgress;
        }

        /// <summary>
        /// Both accessors run Java's getMax/setMax; no value is cached in C#, so each read crosses
        /// JNI and reflects whatever the Java view currently holds.
        /// </summary>
        public virtual unsafe int Max
        {
            [Register("getMax", "()I", "GetGetMaxHandler")]
            get
            {
                // null is passed for the arguments because getMax takes no parameters.
                return _members.InstanceMethods.InvokeVirtualInt32Method("getMax.()I", this, null);
            }
            [Register("setMax", "(I)V", "GetSetMax_IHandler")]
            set
            {
                // The value is copied into a single stack slot; with no object references
                // involved, no local reference has to be released afterwards.
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                __args[0] = new Java.Interop.JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setMax.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Cached callback through which Java reaches an overriding Prefix getter.
        /// </summary>
        static Delegate cb_getPrefix;

        static Delegate GetGetPrefixHandler()
        {
            if (cb_getPrefix == null)
                cb_getPrefix = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPrefix);
            return cb_getPrefix;
        }

        /// <summary>
        /// Returns a JNI string handle rather than a C# string because Java expects a
        /// java.lang.String reference as the return value.
        /// </summary>
        static IntPtr n_GetPrefix(IntPtr jnienv, IntPtr native__this)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString turns the managed string into a new Java string reference that is handed
            // back to Java as the result.
            return Android.Runtime.JNIEnv.NewString(__this.Prefix);
        }

        static Delegate cb_setPrefix_Ljava_lang_String_;

        static Delegate GetSetPrefix_Ljava_lang_String_Handler()
        {
            if (cb_setPrefix_Ljava_lang_String_ == null)
                cb_setPrefix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetPrefix_Ljava_lang_String_);
            return cb_setPrefix_Ljava_lang_String_;
        }

        /// <summary>
        /// Java passes its String argument as a raw handle, and the managed setter needs it turned
        /// into a C# string first.
        /// </summary>
        static void n_SetPrefix_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_prefix)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer leaves the argument reference to the JNI frame; only its characters
            // are copied into the managed string.
            string prefix = Android.Runtime.JNIEnv.GetString(native_prefix, JniHandleOwnership.DoNotTransfer);
            __this.Prefix = prefix;
        }

        /// <summary>
        /// Text the Java view keeps under the prefix name; the getter and setter each convert
        /// between C# and Java strings on every access.
        /// </summary>
        public virtual unsafe string Prefix
        {
            [Register("getPrefix", "()Ljava/lang/String;", "GetGetPrefixHandler")]
            get
            {
                // TransferLocalRef releases the returned local reference once its characters are
                // copied; if Java returns null the result is null.
                return Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getPrefix.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setPrefix", "(Ljava/lang/String;)V", "GetSetPrefix_Ljava_lang_String_Handler")]
            set
            {
                // A local Java string is created for the call and has to be released by this code,
                // which the finally block below does.
                IntPtr native_prefix = Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                    __args[0] = new Java.Interop.JniArgumentValue(native_prefix);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setPrefix.(Ljava/lang/String;)V", this, __args);
                }
                finally
                {
                    // Runs even when the Java call throws, so repeated sets cannot pile up local
                    // references, which the JNI local reference table limits.
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_prefix);
                }
            }
        }

        /// <summary>
        /// Cached callback for an overriding Progress getter, filled on first request like the
        /// others.
        /// </summary>
        static Delegate cb_getProgress;

        static Delegate GetGetProgressHandler()
        {
            if (cb_getProgress == null)
                cb_getProgress = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, Int32>)n_GetProgress);
            return cb_getProgress;
        }

        /// <summary>
        /// Hands Java the managed Progress value, so a subclass override of the getter is honoured
        /// by Java callers too.
        /// </summary>
        static Int32 n_GetProgress(IntPtr jnienv, IntPtr native__this)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Progress;
        }

        static Delegate cb_setProgress_I;

        static Delegate GetSetProgress_IHandler()
        {
            if (cb_setProgress_I == null)
                cb_setProgress_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, Int32>)n_SetProgress_I);
            return cb_setProgress_I;
        }

        /// <summary>
        /// Java's setProgress call lands here and goes through the virtual property so an
        /// overriding setter runs.
        /// </summary>
        static void n_SetProgress_I(IntPtr jnienv, IntPtr native__this, Int32 progress)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Progress = progress;
        }

        /// <summary>
        /// Like Max, this reads and writes the Java view's state on every access; any clamping
        /// against Max would be done on the Java side and is not visible here.
        /// </summary>
        public virtual unsafe int Progress
        {
            [Register("getProgress", "()I", "GetGetProgressHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getProgress.()I", this, null);
            }
            [Register("setProgress", "(I)V", "GetSetProgress_IHandler")]
            set
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                __args[0] = new Java.Interop.JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setProgress.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Cached callback for the text size getter; float results cross JNI as Java floats without
        /// any conversion.
        /// </summary>
        static Delegate cb_getProgressTextSize;

        static Delegate GetGetProgressTextSizeHandler()
        {
            if (cb_getProgressTextSize == null)
                cb_getProgressTextSize = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, float>)n_GetProgressTextSize);
            return cb_getProgressTextSize;
        }

        static float n_GetProgressTextSize(IntPtr jnienv, IntPtr native__this)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ProgressTextSize;
        }

        static Delegate cb_setProgressTextSize_F;

        static Delegate GetSetProgressTextSize_FHandler()
        {
            if (cb_setProgressTextSize_F == null)
                cb_setProgressTextSize_F = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, float>)n_SetProgressTextSize_F);
            return cb_setProgressTextSize_F;
        }

        /// <summary>
        /// Forwards Java's setProgressTextSize float into the managed setter unchanged.
        /// </summary>
        static void n_SetProgressTextSize_F(IntPtr jnienv, IntPtr native__this, float textSize)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ProgressTextSize = textSize;
        }

        /// <summary>
        /// Read and written through Java's float methods; the units are whatever the Java view
        /// uses, and Sp2px or Dp2px below can convert a value first.
        /// </summary>
        public virtual unsafe float ProgressTextSize
        {
            [Register("getProgressTextSize", "()F", "GetGetProgressTextSizeHandler")]
            get
            {
                // InvokeVirtualSingleMethod is the float (Java "F") variant of the invoke helpers.
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getProgressTextSize.()F", this, null);
            }
            [Register("setProgressTextSize", "(F)V", "GetSetProgressTextSize_FHandler")]
            set
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                __args[0] = new Java.Interop.JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setProgressTextSize.(F)V", this, __args);
            }
        }

        /// <summary>
        /// Cached callback through which Java reaches an overriding ReachedBarColor getter.
        /// </summary>
        static Delegate cb_getReachedBarColor;

        static Delegate GetGetReachedBarColorHandler()
        {
            if (cb_getReachedBarColor == null)
                cb_getReachedBarColor = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetReachedBarColor);
            return cb_getReachedBarColor;
        }

        static int n_GetReachedBarColor(IntPtr jnienv, IntPtr native__this)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ReachedBarColor;
        }

        static Delegate cb_setReachedBarColor_I;

        static Delegate GetSetReachedBarColor_IHandler()
        {
            if (cb_setReachedBarColor_I == null)
                cb_setReachedBarColor_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetReachedBarColor_I);
            return cb_setReachedBarColor_I;
        }

        /// <summary>
        /// Java's int parameter is handed on as is; the managed setter sees exactly the int that
        /// Java passed.
        /// </summary>
        static void n_SetReachedBarColor_I(IntPtr jnienv, IntPtr native__this, int progressColor)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ReachedBarColor = progressColor;
        }

        /// <summary>
        /// A color carried as a plain int, so values pass through JNI unchanged in either
        /// direction.
        /// </summary>
        public virtual unsafe int ReachedBarColor
        {
            [Register("getReachedBarColor", "()I", "GetGetReachedBarColorHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getReachedBarColor.()I", this, null);
            }
            [Register("setReachedBarColor", "(I)V", "GetSetReachedBarColor_IHandler")]
            set
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                __args[0] = new Java.Interop.JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setReachedBarColor.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Cached callback for the height getter of the reached part of the bar.
        /// </summary>
        static Delegate cb_getReachedBarHeight;

        static Delegate GetGetReachedBarHeightHandler()
        {
            if (cb_getReachedBarHeight == null)
                cb_getReachedBarHeight = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, float>)n_GetReachedBarHeight);
            return cb_getReachedBarHeight;
        }

        static float n_GetReachedBarHeight(IntPtr jnienv, IntPtr native__this)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ReachedBarHeight;
        }

        static Delegate cb_setReachedBarHeight_F;

        static Delegate GetSetReachedBarHeight_FHandler()
        {
            if (cb_setReachedBarHeight_F == null)
                cb_setReachedBarHeight_F = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, float>)n_SetReachedBarHeight_F);
            return cb_setReachedBarHeight_F;
        }

        static void n_SetReachedBarHeight_F(IntPtr jnienv, IntPtr native__this, float height)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ReachedBarHeight = height;
        }

        /// <summary>
        /// Height of the reached part of the bar, read and written as a Java float each time.
        /// </summary>
        public virtual unsafe float ReachedBarHeight
        {
            [Register("getReachedBarHeight", "()F", "GetGetReachedBarHeightHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getReachedBarHeight.()F", this, null);
            }
            [Register("setReachedBarHeight", "(F)V", "GetSetReachedBarHeight_FHandler")]
            set
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                __args[0] = new Java.Interop.JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setReachedBarHeight.(F)V", this, __args);
            }
        }

        /// <summary>
        /// Cached callback through which Java reaches an overriding Suffix getter.
        /// </summary>
        static Delegate cb_getSuffix;

        static Delegate GetGetSuffixHandler()
        {
            if (cb_getSuffix == null)
                cb_getSuffix = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSuffix);
            return cb_getSuffix;
        }

        /// <summary>
        /// Same string handling as n_GetPrefix: a new Java string is returned as the result.
        /// </summary>
        static IntPtr n_GetSuffix(IntPtr jnienv, IntPtr native__this)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return Android.Runtime.JNIEnv.NewString(__this.Suffix);
        }

        static Delegate cb_setSuffix_Ljava_lang_String_;

        static Delegate GetSetSuffix_Ljava_lang_String_Handler()
        {
            if (cb_setSuffix_Ljava_lang_String_ == null)
                cb_setSuffix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetSuffix_Ljava_lang_String_);
            return cb_setSuffix_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies Java's String argument into a C# string before calling the managed setter.
        /// </summary>
        static void n_SetSuffix_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_suffix)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string suffix = Android.Runtime.JNIEnv.GetString(native_suffix, JniHandleOwnership.DoNotTransfer);
            __this.Suffix = suffix;
        }

        /// <summary>
        /// The string counterpart of Prefix, with the same conversion and local reference cleanup
        /// in both directions.
        /// </summary>
        public virtual unsafe string Suffix
        {
            [Register("getSuffix", "()Ljava/lang/String;", "GetGetSuffixHandler")]
            get
            {
                // The returned local reference is released after conversion; a Java null comes
                // back as a null string.
                return Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getSuffix.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setSuffix", "(Ljava/lang/String;)V", "GetSetSuffix_Ljava_lang_String_Handler")]
            set
            {
                // The setter owns this local reference and releases it in the finally block.
                IntPtr native_suffix = Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                    __args[0] = new Java.Interop.JniArgumentValue(native_suffix);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setSuffix.(Ljava/lang/String;)V", this, __args);
                }
                finally
                {
                    // Released whether or not setSuffix threw.
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_suffix);
                }
            }
        }

        /// <summary>
        /// Only a getter callback exists for the text color; this binding declares no setTextColor
        /// registration.
        /// </summary>
        static Delegate cb_getTextColor;

        static Delegate GetGetTextColorHandler()
        {
            if (cb_getTextColor == null)
                cb_getTextColor = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetTextColor);
            return cb_getTextColor;
        }

        static int n_GetTextColor(IntPtr jnienv, IntPtr native__this)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TextColor;
        }

        /// <summary>
        /// Read-only here: the only writer of a text color in this class is SetProgressTextColor,
        /// which calls a different Java method.
        /// </summary>
        public virtual unsafe int TextColor
        {
            [Register("getTextColor", "()I", "GetGetTextColorHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getTextColor.()I", this, null);
            }
        }

        /// <summary>
        /// Cached callback for the color of the unreached part of the bar.
        /// </summary>
        static Delegate cb_getUnreachedBarColor;

        static Delegate GetGetUnreachedBarColorHandler()
        {
            if (cb_getUnreachedBarColor == null)
                cb_getUnreachedBarColor = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetUnreachedBarColor);
            return cb_getUnreachedBarColor;
        }

        static int n_GetUnreachedBarColor(IntPtr jnienv, IntPtr native__this)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.UnreachedBarColor;
        }

        static Delegate cb_setUnreachedBarColor_I;

        static Delegate GetSetUnreachedBarColor_IHandler()
        {
            if (cb_setUnreachedBarColor_I == null)
                cb_setUnreachedBarColor_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetUnreachedBarColor_I);
            return cb_setUnreachedBarColor_I;
        }

        /// <summary>
        /// Forwards Java's int argument to the managed setter.
        /// </summary>
        static void n_SetUnreachedBarColor_I(IntPtr jnienv, IntPtr native__this, int barColor)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.UnreachedBarColor = barColor;
        }

        /// <summary>
        /// The unreached counterpart of ReachedBarColor, with the same plain int transport.
        /// </summary>
        public virtual unsafe int UnreachedBarColor
        {
            [Register("getUnreachedBarColor", "()I", "GetGetUnreachedBarColorHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getUnreachedBarColor.()I", this, null);
            }
            [Register("setUnreachedBarColor", "(I)V", "GetSetUnreachedBarColor_IHandler")]
            set
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                __args[0] = new Java.Interop.JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setUnreachedBarColor.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Cached callback for the height getter of the unreached part.
        /// </summary>
        static Delegate cb_getUnreachedBarHeight;

        static Delegate GetGetUnreachedBarHeightHandler()
        {
            if (cb_getUnreachedBarHeight == null)
                cb_getUnreachedBarHeight = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, float>)n_GetUnreachedBarHeight);
            return cb_getUnreachedBarHeight;
        }

        static float n_GetUnreachedBarHeight(IntPtr jnienv, IntPtr native__this)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.UnreachedBarHeight;
        }

        static Delegate cb_setUnreachedBarHeight_F;

        static Delegate GetSetUnreachedBarHeight_FHandler()
        {
            if (cb_setUnreachedBarHeight_F == null)
                cb_setUnreachedBarHeight_F = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, float>)n_SetUnreachedBarHeight_F);
            return cb_setUnreachedBarHeight_F;
        }

        static void n_SetUnreachedBarHeight_F(IntPtr jnienv, IntPtr native__this, float height)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.UnreachedBarHeight = height;
        }

        /// <summary>
        /// Read and written through Java float methods on every access, like ReachedBarHeight.
        /// </summary>
        public virtual unsafe float UnreachedBarHeight
        {
            [Register("getUnreachedBarHeight", "()F", "GetGetUnreachedBarHeightHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getUnreachedBarHeight.()F", this, null);
            }
            [Register("setUnreachedBarHeight", "(F)V", "GetSetUnreachedBarHeight_FHandler")]
            set
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                __args[0] = new Java.Interop.JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setUnreachedBarHeight.(F)V", this, __args);
            }
        }

        /// <summary>
        /// Cached callback for dp2px, which both takes and returns a float.
        /// </summary>
        static Delegate cb_dp2px_F;

        static Delegate GetDp2px_FHandler()
        {
            if (cb_dp2px_F == null)
                cb_dp2px_F = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, float, float>)n_Dp2px_F);
            return cb_dp2px_F;
        }

        /// <summary>
        /// Lets Java's own dp2px calls reach an overriding Dp2px in a subclass.
        /// </summary>
        static float n_Dp2px_F(IntPtr jnienv, IntPtr native__this, float dp)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Dp2px(dp);
        }

        /// <summary>
        /// The conversion is computed entirely by the Java method; this wrapper only passes dp in
        /// and returns Java's float result.
        /// </summary>
        [Register("dp2px", "(F)F", "GetDp2px_FHandler")]
        public virtual unsafe float Dp2px(float dp)
        {
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            __args[0] = new Java.Interop.JniArgumentValue(dp);
            return _members.InstanceMethods.InvokeVirtualSingleMethod("dp2px.(F)F", this, __args);
        }

        /// <summary>
        /// Cached callback for the visibility getter; Java's boolean result maps to a C# bool.
        /// </summary>
        static Delegate cb_getProgressTextVisibility;

        static Delegate GetGetProgressTextVisibilityHandler()
        {
            if (cb_getProgressTextVisibility == null)
                cb_getProgressTextVisibility = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_GetProgressTextVisibility);
            return cb_getProgressTextVisibility;
        }

        static bool n_GetProgressTextVisibility(IntPtr jnienv, IntPtr native__this)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetProgressTextVisibility();
        }

        /// <summary>
        /// Exposed as a method rather than a property because its setter takes the enum wrapper
        /// type while this getter returns a bool.
        /// </summary>
        [Register("getProgressTextVisibility", "()Z", "GetGetProgressTextVisibilityHandler")]
        public virtual unsafe bool GetProgressTextVisibility()
        {
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("getProgressTextVisibility.()Z", this, null);
        }

        /// <summary>
        /// Cached callback for incrementProgressBy.
        /// </summary>
        static Delegate cb_incrementProgressBy_I;

        static Delegate GetIncrementProgressBy_IHandler()
        {
            if (cb_incrementProgressBy_I == null)
                cb_incrementProgressBy_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_IncrementProgressBy_I);
            return cb_incrementProgressBy_I;
        }

        /// <summary>
        /// Forwards Java's call to the virtual method so an override can change how increments are
        /// applied.
        /// </summary>
        static void n_IncrementProgressBy_I(IntPtr jnienv, IntPtr native__this, int by)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.IncrementProgressBy(by);
        }

        /// <summary>
        /// Passes the delta to Java as it is; any bounds checking on the resulting progress happens
        /// in Java and is not visible here.
        /// </summary>
        [Register("incrementProgressBy", "(I)V", "GetIncrementProgressBy_IHandler")]
        public virtual unsafe void IncrementProgressBy(int by)
        {
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            __args[0] = new Java.Interop.JniArgumentValue(by);
            _members.InstanceMethods.InvokeVirtualVoidMethod("incrementProgressBy.(I)V", this, __args);
        }

        /// <summary>
        /// Cached callback for setProgressTextColor.
        /// </summary>
        static Delegate cb_setProgressTextColor_I;

        static Delegate GetSetProgressTextColor_IHandler()
        {
            if (cb_setProgressTextColor_I == null)
                cb_setProgressTextColor_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetProgressTextColor_I);
            return cb_setProgressTextColor_I;
        }

        static void n_SetProgressTextColor_I(IntPtr jnienv, IntPtr native__this, int textColor)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetProgressTextColor(textColor);
        }

        /// <summary>
        /// Sets the text color through its own Java method; TextColor above has no setter in this
        /// class.
        /// </summary>
        [Register("setProgressTextColor", "(I)V", "GetSetProgressTextColor_IHandler")]
        public virtual unsafe void SetProgressTextColor(int textColor)
        {
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            __args[0] = new Java.Interop.JniArgumentValue(textColor);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setProgressTextColor.(I)V", this, __args);
        }

        /// <summary>
        /// Cached callback for setProgressTextVisibility; its name spells out the enum parameter
        /// type from the Java signature.
        /// </summary>
        static Delegate cb_setProgressTextVisibility_Lcom_dalvarix_appupdate_dialog_NumberProgressBar_ProgressTextVisibility_;

        static Delegate GetSetProgressTextVisibility_Lcom_dalvarix_appupdate_dialog_NumberProgressBar_ProgressTextVisibility_Handler()
        {
            if (cb_setProgressTextVisibility_Lcom_dalvarix_appupdate_dialog_NumberProgressBar_ProgressTextVisibility_ == null)
                cb_setProgressTextVisibility_Lcom_dalvarix_appupdate_dialog_NumberProgressBar_ProgressTextVisibility_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetProgressTextVisibility_Lcom_dalvarix_appupdate_dialog_NumberProgressBar_ProgressTextVisibility_);
            return cb_setProgressTextVisibility_Lcom_dalvarix_appupdate_dialog_NumberProgressBar_ProgressTextVisibility_;
        }

        /// <summary>
        /// The enum argument arrives as a raw reference and is wrapped as a ProgressTextVisibility
        /// before the managed method is called.
        /// </summary>
        static void n_SetProgressTextVisibility_Lcom_dalvarix_appupdate_dialog_NumberProgressBar_ProgressTextVisibility_(IntPtr jnienv, IntPtr native__this, IntPtr native_visibility)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer reuses or creates a wrapper without taking over the JNI frame's
            // reference to the enum value.
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar.ProgressTextVisibility visibility = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar.ProgressTextVisibility>(native_visibility, JniHandleOwnership.DoNotTransfer);
            __this.SetProgressTextVisibility(visibility);
        }

        /// <summary>
        /// Takes one of the two enum values, Visible or Invisible; null is passed to Java as a null
        /// reference, and how Java handles it is decided on the Java side.
        /// </summary>
        [Register("setProgressTextVisibility", "(Lcom/dalvarix/appupdate/dialog/NumberProgressBar$ProgressTextVisibility;)V", "GetSetProgressTextVisibility_Lcom_dalvarix_appupdate_dialog_NumberProgressBar_ProgressTextVisibility_Handler")]
        public virtual unsafe void SetProgressTextVisibility(Com.Dalvarix.Appupdate.Dialog.NumberProgressBar.ProgressTextVisibility visibility)
        {
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            __args[0] = new Java.Interop.JniArgumentValue((visibility == null) ? IntPtr.Zero : ((Java.Lang.Object)visibility).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setProgressTextVisibility.(Lcom/dalvarix/appupdate/dialog/NumberProgressBar$ProgressTextVisibility;)V", this, __args);
            // Keeps the enum wrapper alive until Java has finished using its handle from the
            // argument buffer.
            GC.KeepAlive(visibility);
        }

        /// <summary>
        /// Cached callback for sp2px, the float conversion counterpart of dp2px.
        /// </summary>
        static Delegate cb_sp2px_F;

        static Delegate GetSp2px_FHandler()
        {
            if (cb_sp2px_F == null)
                cb_sp2px_F = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, float, float>)n_Sp2px_F);
            return cb_sp2px_F;
        }

        static float n_Sp2px_F(IntPtr jnienv, IntPtr native__this, float sp)
        {
            Com.Dalvarix.Appupdate.Dialog.NumberProgressBar __this = Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Sp2px(sp);
        }

        /// <summary>
        /// The result comes entirely from the Java sp2px method; only the float is passed across.
        /// </summary>
        [Register("sp2px", "(F)F", "GetSp2px_FHandler")]
        public virtual unsafe float Sp2px(float sp)
        {
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            __args[0] = new Java.Interop.JniArgumentValue(sp);
            return _members.InstanceMethods.InvokeVirtualSingleMethod("sp2px.(F)F", this, __args);
        }

        /// <summary>
        /// The lookup table every call in this class uses; it resolves and caches Java class and
        /// method handles by the "name.signature" keys seen above.
        /// </summary>
        static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/dalvarix/appupdate/dialog/NumberProgressBar", typeof(Com.Dalvarix.Appupdate.Dialog.NumberProgressBar));

        /// <summary>
        /// Wraps a Java enum nested in the Java class, as the $ in the Java name shows; the enum
        /// constants live in Java and are fetched from there.
        /// </summary>
        [Register("com/dalvarix/appupdate/dialog/NumberProgressBar$ProgressTextVisibility", DoNotGenerateAcw = true)]
        public sealed class ProgressTextVisibility : Java.Lang.Enum
        {
            /// <summary>
            /// Reads the Java static field on every access instead of storing it; the local
            /// reference is transferred to the wrapper returned by GetObject.
            /// </summary>
            [Register("Invisible")]
            public static Com.Dalvarix.Appupdate.Dialog.NumberProgressBar.ProgressTextVisibility Invisible
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar.ProgressTextVisibility>(_members.StaticFields.GetObjectValue("Invisible.Lcom/dalvarix/appupdate/dialog/NumberProgressBar$ProgressTextVisibility;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Fetched the same way as Invisible, from the Java enum's static field.
            /// </summary>
            [Register("Visible")]
            public static Com.Dalvarix.Appupdate.Dialog.NumberProgressBar.ProgressTextVisibility Visible
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar.ProgressTextVisibility>(_members.StaticFields.GetObjectValue("Visible.Lcom/dalvarix/appupdate/dialog/NumberProgressBar$ProgressTextVisibility;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Inside this nested class, _members means the enum's own table declared below, which
            /// hides the outer class's field of the same name, so this handle is the enum's class
            /// and not the view's.
            /// </summary>
            internal static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns the enum's own table, so every lookup for this wrapper resolves against the
            /// Java enum class.
            /// </summary>
            public override Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Same dispatch check as in the outer class, here for the enum type; since the class
            /// is sealed the object's type always equals ThresholdType.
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
            /// Internal because enum values are only obtained from Java, through the static
            /// properties, ValueOf or Values, never created in C#.
            /// </summary>
            internal ProgressTextVisibility(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {

            }

            /// <summary>
            /// Calls Java's valueOf, which needs the exact constant name; an unknown name makes
            /// Java throw, and that error comes back as an exception from this call.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lcom/dalvarix/appupdate/dialog/NumberProgressBar$ProgressTextVisibility;", "")]
            public static unsafe Com.Dalvarix.Appupdate.Dialog.NumberProgressBar.ProgressTextVisibility ValueOf(string name)
            {
                // Creates a temporary Java string for the name; the finally block below releases
                // it.
                IntPtr native_name = Android.Runtime.JNIEnv.NewString(name);
                try
                {
                    Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                    __args[0] = new Java.Interop.JniArgumentValue(native_name);
                    Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/dalvarix/appupdate/dialog/NumberProgressBar$ProgressTextVisibility;", __args);
                    // The returned enum reference is handed to GetObject with TransferLocalRef, so
                    // the wrapper takes it over and no separate release is needed.
                    return Java.Lang.Object.GetObject<Com.Dalvarix.Appupdate.Dialog.NumberProgressBar.ProgressTextVisibility>(__result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Releases the name string even when valueOf throws for a bad name.
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
                }
            }

            /// <summary>
            /// Runs Java's values() and converts the Java array into a C# array of wrappers.
            /// </summary>
            [Register("values", "()[Lcom/dalvarix/appupdate/dialog/NumberProgressBar$ProgressTextVisibility;", "")]
            public static unsafe Com.Dalvarix.Appupdate.Dialog.NumberProgressBar.ProgressTextVisibility[] Values()
            {
                // GetArray copies each element into a typed C# array and, with TransferLocalRef,
                // releases the Java array reference afterwards.
                return (Com.Dalvarix.Appupdate.Dialog.NumberProgressBar.ProgressTextVisibility[])Android.Runtime.JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lcom/dalvarix/appupdate/dialog/NumberProgressBar$ProgressTextVisibility;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(Com.Dalvarix.Appupdate.Dialog.NumberProgressBar.ProgressTextVisibility));
            }

            /// <summary>
            /// The enum's own table, keyed by the nested Java class name; all static field reads
            /// and static method calls in this class go through it.
            /// </summary>
            static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/dalvarix/appupdate/dialog/NumberProgressBar$ProgressTextVisibility", typeof(Com.Dalvarix.Appupdate.Dialog.NumberProgressBar.ProgressTextVisibility));
        }
    }
}

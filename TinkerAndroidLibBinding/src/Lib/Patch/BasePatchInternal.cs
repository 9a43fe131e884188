/*
 * Managed binding for the Java BasePatchInternal class, the common base of the diff-patch bindings
 * here. It mirrors the Java class's constants as C# consts. It also exposes two static Java
 * methods, Extract and GetMetaCorruptedCode, through one member table shared by all calls. Each
 * call packs its arguments into a stack array in signature order and hands them to the JNI
 * invoker. Extract also creates and frees a Java string for the MD5 argument.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tencent.Tinker.Lib.Patch
{
    [Register("com/tencent/tinker/lib/patch/BasePatchInternal", DoNotGenerateAcw = true)]
    public class BasePatchInternal : Java.Lang.Object
    {
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The consts below copy values of the registered Java fields. C# compiles consts into
        /// their callers, so these must be kept equal to the Java values by hand.
        /// </summary>
        [Register("ARKHOT_META_FILE")]
        protected const string ArkhotMetaFile = "assets/arkHot_meta.txt";

        [Register("DEX_META_FILE")]
        protected const string DexMetaFile = "assets/dex_meta.txt";

        [Register("DEX_OPTIMIZE_PATH")]
        protected const string DexOptimizePath = "odex";

        [Register("DEX_PATH")]
        protected const string DexPath = "dex";

        [Register("MAX_EXTRACT_ATTEMPTS")]
        protected const int MaxExtractAttempts = 2;

        [Register("RES_META_FILE")]
        protected const string ResMetaFile = "assets/res_meta.txt";

        [Register("SO_META_FILE")]
        protected const string SoMetaFile = "assets/so_meta.txt";

        [Register("SO_PATH")]
        protected const string SoPath = "lib";

        [Register("TAG")]
        protected const string Tag = "Tinker.BasePatchInternal";

        /// <summary>
        /// The TYPE_ values are plain ints with distinct numbers 3, 5, 6, 7 and 8. They are not a
        /// C# enum, so the compiler does not restrict an int argument to them.
        /// </summary>
        [Register("TYPE_ARKHOT_SO")]
        protected const int TypeArkhotSo = 8;

        [Register("TYPE_CLASS_N_DEX")]
        protected const int TypeClassNDex = 7;

        [Register("TYPE_DEX")]
        protected const int TypeDex = 3;

        [Register("TYPE_LIBRARY")]
        protected const int TypeLibrary = 5;

        [Register("TYPE_RESOURCE")]
        protected const int TypeResource = 6;

        private static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/lib/patch/BasePatchInternal", typeof(BasePatchInternal));

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected unsafe override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected unsafe override System.Type ThresholdType => _members.ManagedPeerType;

        protected BasePatchInternal(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe BasePatchInternal() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creating a Java object when a handle was already attached during base
            // construction.
            if (Handle != IntPtr.Zero)
                return;

            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Register("extract", "(Ljava/util/zip/ZipFile;Ljava/util/zip/ZipEntry;Ljava/io/File;Ljava/lang/String;Z)Z", "")]
        public static unsafe bool Extract(Java.Util.Zip.ZipFile zipFile, Java.Util.Zip.ZipEntry entryFile, Java.IO.File extractTo, string targetMd5, bool isDex)
        {
            // targetMd5 is sent as a Java string local reference and isDex as a JNI boolean. The
            // result is whatever boolean the Java extract method returns.
            IntPtr nativeTargetMd5 = JNIEnv.NewString(targetMd5);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[5];
                args[0] = new JniArgumentValue(zipFile == null ? IntPtr.Zero : zipFile.Handle);
                args[1] = new JniArgumentValue(entryFile == null ? IntPtr.Zero : entryFile.Handle);
                args[2] = new JniArgumentValue(extractTo == null ? IntPtr.Zero : extractTo.Handle);
                args[3] = new JniArgumentValue(nativeTargetMd5);
                args[4] = new JniArgumentValue(isDex);
                return _members.StaticMethods.InvokeBooleanMethod("extract.(Ljava/util/zip/ZipFile;Ljava/util/zip/ZipEntry;Ljava/io/File;Ljava/lang/String;Z)Z", args);
            }
            finally
            {
                // Freeing the string reference in finally keeps local references from piling up
                // when Extract is called repeatedly or throws.
                JNIEnv.DeleteLocalRef(nativeTargetMd5);
                GC.KeepAlive(zipFile);
                GC.KeepAlive(entryFile);
                GC.KeepAlive(extractTo);
            }
        }

        [Register("getMetaCorruptedCode", "(I)I", "")]
        public static unsafe int GetMetaCorruptedCode(int type)
        {
            // A single int goes out and the Java int comes back unchanged. No Java objects are
            // created, so there is nothing to release.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(type);
            return _members.StaticMethods.InvokeInt32Method("getMetaCorruptedCode.(I)I", args);
        }
    }
}

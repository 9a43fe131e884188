/*
 * Mirrors the static fields of a Java loader utility class as C# constants, so managed code can
 * use its file and directory names, meta-file paths, result codes and feature bit masks without
 * JNI calls. Each constant has a Register attribute naming the Java field it copies. Because each
 * is a C# const, its value is compiled into every caller and is never read from Java at run time.
 * Only ClassNPattern is fetched live, through the static _members peer table. That same table also
 * supplies the JNI class handle, the base-class overrides and the default constructor that creates
 * a Java instance.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.CodeDom.Compiler;

namespace Com.Tencent.Tinker.Loader.Shareutil
{
    /// <summary>
    /// DoNotGenerateAcw=true means no Android callable wrapper is generated, so the Java class must
    /// already exist in the app; the Register name is the JNI class it binds to.
    /// </summary>
    [global::Android.Runtime.Register("com/tencent/tinker/loader/shareutil/ShareConstants", DoNotGenerateAcw=true)]
    public class ShareConstants : global::Java.Lang.Object {
        /// <summary>
        /// Each Register string names the Java static field whose value this const copies; changing
        /// a value here changes nothing on the Java side and needs callers recompiled, since const
        /// values are inlined at compile time.
        /// </summary>
        [Register("ANDROID_O_DEX_OPTIMIZE_PATH")]
        public const string AndroidODexOptimizePath = "oat";

        [Register("APK_SUFFIX")]
        public const string ApkSuffix = ".apk";

        [Register("ARKHOTFIX_PATH")]
        public const string ArkhotfixPath = "arkHot";

        [Register("ARKHOT_META_FILE")]
        public const string ArkhotMetaFile = "assets/arkHot_meta.txt";

        [Register("ARKHOT_PATCH_NAME")]
        public const string ArkhotPatchName = "patch.apk";

        /// <summary>
        /// 16384 bytes is a 16 KiB buffer size.
        /// </summary>
        [Register("BUFFER_SIZE")]
        public const int BufferSize = 16384;

        [Register("CHANING_DEX_OPTIMIZE_PATH")]
        public const string ChaningDexOptimizePath = "changing";

        [Register("CHECK_DEX_INSTALL_FAIL")]
        public const string CheckDexInstallFail = "checkDexInstall failed";

        [Register("CHECK_DEX_OAT_EXIST_FAIL")]
        public const string CheckDexOatExistFail = "checkDexOptExist failed";

        [Register("CHECK_DEX_OAT_FORMAT_FAIL")]
        public const string CheckDexOatFormatFail = "checkDexOptFormat failed";

        [Register("CHECK_RES_INSTALL_FAIL")]
        public const string CheckResInstallFail = "checkResInstall failed";

        [Register("CLASS_N_APK_NAME")]
        public const string ClassNApkName = "tinker_classN.apk";

        [Register("DEFAULT_DEX_OPTIMIZE_PATH")]
        public const string DefaultDexOptimizePath = "odex";

        [Register("DEXMODE_JAR")]
        public const string DexmodeJar = "jar";

        [Register("DEXMODE_RAW")]
        public const string DexmodeRaw = "raw";

        [Register("DEX_IN_JAR")]
        public const string DexInJar = "classes.dex";

        [Register("DEX_META_FILE")]
        public const string DexMetaFile = "assets/dex_meta.txt";

        [Register("DEX_PATH")]
        public const string DexPath = "dex";

        [Register("DEX_SUFFIX")]
        public const string DexSuffix = ".dex";

        /// <summary>
        /// The value -1 is shared with ErrorLoadExceptionUnknown below, so a -1 on its own cannot
        /// tell these two cases apart.
        /// </summary>
        [Register("ERROR_LOAD_DISABLE")]
        public const int ErrorLoadDisable = -1;

        [Register("ERROR_LOAD_EXCEPTION_COMPONENT_HOTPLUG")]
        public const int ErrorLoadExceptionComponentHotplug = -5;

        [Register("ERROR_LOAD_EXCEPTION_DEX")]
        public const int ErrorLoadExceptionDex = -2;

        [Register("ERROR_LOAD_EXCEPTION_RESOURCE")]
        public const int ErrorLoadExceptionResource = -3;

        [Register("ERROR_LOAD_EXCEPTION_UNCAUGHT")]
        public const int ErrorLoadExceptionUncaught = -4;

        [Register("ERROR_LOAD_EXCEPTION_UNKNOWN")]
        public const int ErrorLoadExceptionUnknown = -1;

        /// <summary>
        /// The only load code far outside the small negative range, so it cannot collide with any
        /// other ERROR_LOAD code here.
        /// </summary>
        [Register("ERROR_LOAD_GET_INTENT_FAIL")]
        public const int ErrorLoadGetIntentFail = -10000;

        /// <summary>
        /// Zero means success, and every ERROR_LOAD failure code in this class is negative, so a
        /// check of result &lt; 0 separates failure from success.
        /// </summary>
        [Register("ERROR_LOAD_OK")]
        public const int ErrorLoadOk = 0;

        /// <summary>
        /// Values of the ERROR_LOAD_PATCH codes also reuse numbers from the ERROR_LOAD_EXCEPTION
        /// codes above (-2 through -5), so a code must be read against the set its producer uses.
        /// </summary>
        [Register("ERROR_LOAD_PATCH_BAIL_HACK_FAILURE")]
        public const int ErrorLoadPatchBailHackFailure = -28;

        [Register("ERROR_LOAD_PATCH_DIRECTORY_NOT_EXIST")]
        public const int ErrorLoadPatchDirectoryNotExist = -2;

        [Register("ERROR_LOAD_PATCH_GET_OTA_INSTRUCTION_SET_EXCEPTION")]
        public const int ErrorLoadPatchGetOtaInstructionSetException = -15;

        [Register("ERROR_LOAD_PATCH_INFO_BLANK")]
        public const int ErrorLoadPatchInfoBlank = -5;

        [Register("ERROR_LOAD_PATCH_INFO_CORRUPTED")]
        public const int ErrorLoadPatchInfoCorrupted = -4;

        [Register("ERROR_LOAD_PATCH_INFO_NOT_EXIST")]
        public const int ErrorLoadPatchInfoNotExist = -3;

        [Register("ERROR_LOAD_PATCH_OTA_INTERPRET_ONLY_EXCEPTION")]
        public const int ErrorLoadPatchOtaInterpretOnlyException = -16;

        [Register("ERROR_LOAD_PATCH_PACKAGE_CHECK_FAIL")]
        public const int ErrorLoadPatchPackageCheckFail = -8;

        [Register("ERROR_LOAD_PATCH_REWRITE_PATCH_INFO_FAIL")]
        public const int ErrorLoadPatchRewritePatchInfoFail = -19;

        [Register("ERROR_LOAD_PATCH_UNCAUGHT_EXCEPTION")]
        public const int ErrorLoadPatchUncaughtException = -25;

        [Register("ERROR_LOAD_PATCH_UNKNOWN_EXCEPTION")]
        public const int ErrorLoadPatchUnknownException = -20;

        [Register("ERROR_LOAD_PATCH_VERSION_DEX_CLASSLOADER_NULL")]
        public const int ErrorLoadPatchVersionDexClassloaderNull = -12;

        [Register("ERROR_LOAD_PATCH_VERSION_DEX_DIRECTORY_NOT_EXIST")]
        public const int ErrorLoadPatchVersionDexDirectoryNotExist = -9;

        [Register("ERROR_LOAD_PATCH_VERSION_DEX_FILE_NOT_EXIST")]
        public const int ErrorLoadPatchVersionDexFileNotExist = -10;

        [Register("ERROR_LOAD_PATCH_VERSION_DEX_LOAD_EXCEPTION")]
        public const int ErrorLoadPatchVersionDexLoadException = -14;

        [Register("ERROR_LOAD_PATCH_VERSION_DEX_MD5_MISMATCH")]
        public const int ErrorLoadPatchVersionDexMd5Mismatch = -13;

        [Register("ERROR_LOAD_PATCH_VERSION_DEX_OPT_FILE_NOT_EXIST")]
        public const int ErrorLoadPatchVersionDexOptFileNotExist = -11;

        [Register("ERROR_LOAD_PATCH_VERSION_DIRECTORY_NOT_EXIST")]
        public const int ErrorLoadPatchVersionDirectoryNotExist = -6;

        [Register("ERROR_LOAD_PATCH_VERSION_FILE_NOT_EXIST")]
        public const int ErrorLoadPatchVersionFileNotExist = -7;

        [Register("ERROR_LOAD_PATCH_VERSION_LIB_DIRECTORY_NOT_EXIST")]
        public const int ErrorLoadPatchVersionLibDirectoryNotExist = -17;

        [Register("ERROR_LOAD_PATCH_VERSION_LIB_FILE_NOT_EXIST")]
        public const int ErrorLoadPatchVersionLibFileNotExist = -18;

        [Register("ERROR_LOAD_PATCH_VERSION_RESOURCE_DIRECTORY_NOT_EXIST")]
        public const int ErrorLoadPatchVersionResourceDirectoryNotExist = -21;

        [Register("ERROR_LOAD_PATCH_VERSION_RESOURCE_FILE_NOT_EXIST")]
        public const int ErrorLoadPatchVersionResourceFileNotExist = -22;

        [Register("ERROR_LOAD_PATCH_VERSION_RESOURCE_LOAD_EXCEPTION")]
        public const int ErrorLoadPatchVersionResourceLoadException = -23;

        [Register("ERROR_LOAD_PATCH_VERSION_RESOURCE_MD5_MISMATCH")]
        public const int ErrorLoadPatchVersionResourceMd5Mismatch = -24;

        /// <summary>
        /// The package-check codes form their own set from -1 to -9 with 0 as success; they overlap
        /// numerically with the load and patch codes.
        /// </summary>
        [Register("ERROR_PACKAGE_CHECK_APK_TINKER_ID_NOT_FOUND")]
        public const int ErrorPackageCheckApkTinkerIdNotFound = -5;

        [Register("ERROR_PACKAGE_CHECK_DEX_META_CORRUPTED")]
        public const int ErrorPackageCheckDexMetaCorrupted = -3;

        [Register("ERROR_PACKAGE_CHECK_LIB_META_CORRUPTED")]
        public const int ErrorPackageCheckLibMetaCorrupted = -4;

        /// <summary>
        /// Success for the package-check set, matching ErrorLoadOk and ErrorPatchOk, which are also
        /// zero.
        /// </summary>
        [Register("ERROR_PACKAGE_CHECK_OK")]
        public const int ErrorPackageCheckOk = 0;

        [Register("ERROR_PACKAGE_CHECK_PACKAGE_META_NOT_FOUND")]
        public const int ErrorPackageCheckPackageMetaNotFound = -2;

        [Register("ERROR_PACKAGE_CHECK_PATCH_TINKER_ID_NOT_FOUND")]
        public const int ErrorPackageCheckPatchTinkerIdNotFound = -6;

        [Register("ERROR_PACKAGE_CHECK_RESOURCE_META_CORRUPTED")]
        public const int ErrorPackageCheckResourceMetaCorrupted = -8;

        [Register("ERROR_PACKAGE_CHECK_SIGNATURE_FAIL")]
        public const int ErrorPackageCheckSignatureFail = -1;

        [Register("ERROR_PACKAGE_CHECK_TINKERFLAG_NOT_SUPPORT")]
        public const int ErrorPackageCheckTinkerflagNotSupport = -9;

        [Register("ERROR_PACKAGE_CHECK_TINKER_ID_NOT_EQUAL")]
        public const int ErrorPackageCheckTinkerIdNotEqual = -7;

        /// <summary>
        /// Patch codes run from 0 down to -7, and each number in that range is used exactly once
        /// within this set.
        /// </summary>
        [Register("ERROR_PATCH_ALREADY_APPLY")]
        public const int ErrorPatchAlreadyApply = -6;

        [Register("ERROR_PATCH_DISABLE")]
        public const int ErrorPatchDisable = -1;

        [Register("ERROR_PATCH_INSERVICE")]
        public const int ErrorPatchInservice = -4;

        [Register("ERROR_PATCH_JIT")]
        public const int ErrorPatchJit = -5;

        [Register("ERROR_PATCH_NOTEXIST")]
        public const int ErrorPatchNotexist = -2;

        [Register("ERROR_PATCH_OK")]
        public const int ErrorPatchOk = 0;

        [Register("ERROR_PATCH_RETRY_COUNT_LIMIT")]
        public const int ErrorPatchRetryCountLimit = -7;

        [Register("ERROR_PATCH_RUNNING")]
        public const int ErrorPatchRunning = -3;

        [Register("INTERPRET_DEX_OPTIMIZE_PATH")]
        public const string InterpretDexOptimizePath = "interpet";

        [Register("JAR_SUFFIX")]
        public const string JarSuffix = ".jar";

        [Register("MAX_EXTRACT_ATTEMPTS")]
        public const int MaxExtractAttempts = 2;

        /// <summary>
        /// 102400 bytes is a 100 KiB read buffer, larger than BufferSize.
        /// </summary>
        [Register("MD5_FILE_BUF_LENGTH")]
        public const int Md5FileBufLength = 102400;

        /// <summary>
        /// An MD5 digest is 16 bytes, and in hexadecimal that is 32 characters, which matches this
        /// length.
        /// </summary>
        [Register("MD5_LENGTH")]
        public const int Md5Length = 32;

        [Register("META_SUFFIX")]
        public const string MetaSuffix = "meta.txt";

        [Register("NEW_TINKER_ID")]
        public const string NewTinkerId = "NEW_TINKER_ID";

        [Register("NEW_VERSION")]
        public const string NewVersion = "new";

        [Register("ODEX_SUFFIX")]
        public const string OdexSuffix = ".odex";

        [Register("OLD_VERSION")]
        public const string OldVersion = "old";

        [Register("PACKAGE_META_FILE")]
        public const string PackageMetaFile = "assets/package_meta.txt";

        [Register("PATCH_BASE_NAME")]
        public const string PatchBaseName = "patch-";

        [Register("PATCH_DIRECTORY_NAME")]
        public const string PatchDirectoryName = "tinker";

        [Register("PATCH_DIRECTORY_NAME_SPEC")]
        public const string PatchDirectoryNameSpec = "wc_tinker_dir";

        [Register("PATCH_INFO_LOCK_NAME")]
        public const string PatchInfoLockName = "info.lock";

        [Register("PATCH_INFO_NAME")]
        public const string PatchInfoName = "patch.info";

        /// <summary>
        /// Has the same value as ApkSuffix, so comparing a file name against either gives the same
        /// result.
        /// </summary>
        [Register("PATCH_SUFFIX")]
        public const string PatchSuffix = ".apk";

        [Register("PATCH_TEMP_DIRECTORY_NAME")]
        public const string PatchTempDirectoryName = "tinker_temp";

        [Register("PATCH_TEMP_LAST_CRASH_NAME")]
        public const string PatchTempLastCrashName = "tinker_last_crash";

        [Register("PKGMETA_KEY_IS_PROTECTED_APP")]
        public const string PkgmetaKeyIsProtectedApp = "is_protected_app";

        /// <summary>
        /// These RES_*_TITLE strings all end in a colon, unlike ResTitle, which is a file name.
        /// </summary>
        [Register("RES_ADD_TITLE")]
        public const string ResAddTitle = "add:";

        [Register("RES_ARSC")]
        public const string ResArsc = "resources.arsc";

        [Register("RES_DEL_TITLE")]
        public const string ResDelTitle = "delete:";

        [Register("RES_LARGE_MOD_TITLE")]
        public const string ResLargeModTitle = "large modify:";

        [Register("RES_MANIFEST")]
        public const string ResManifest = "AndroidManifest.xml";

        [Register("RES_META_FILE")]
        public const string ResMetaFile = "assets/res_meta.txt";

        [Register("RES_MOD_TITLE")]
        public const string ResModTitle = "modify:";

        [Register("RES_NAME")]
        public const string ResName = "resources.apk";

        [Register("RES_PATH")]
        public const string ResPath = "res";

        [Register("RES_PATTERN_TITLE")]
        public const string ResPatternTitle = "pattern:";

        [Register("RES_STORE_TITLE")]
        public const string ResStoreTitle = "store:";

        [Register("RES_TITLE")]
        public const string ResTitle = "resources_out.zip";

        [Register("SO_META_FILE")]
        public const string SoMetaFile = "assets/so_meta.txt";

        [Register("SO_PATH")]
        public const string SoPath = "lib";

        [Register("TEST_DEX_NAME")]
        public const string TestDexName = "test.dex";

        /// <summary>
        /// The four feature masks are distinct single bits (1, 2, 4, 8), so they can be OR-ed
        /// together and tested with a bitwise AND.
        /// </summary>
        [Register("TINKER_ARKHOT_MASK")]
        public const int TinkerArkhotMask = 8;

        /// <summary>
        /// 11 is 1 | 2 | 8, so it has the dex, native-library and arkhot bits set but not the
        /// resource bit 4; for example, 11 &amp; TinkerResourceMask gives 0.
        /// </summary>
        [Register("TINKER_DEX_AND_LIBRARY")]
        public const int TinkerDexAndLibrary = 11;

        [Register("TINKER_DEX_MASK")]
        public const int TinkerDexMask = 1;

        /// <summary>
        /// Zero has no feature bits set, so any mask test against it fails.
        /// </summary>
        [Register("TINKER_DISABLE")]
        public const int TinkerDisable = 0;

        /// <summary>
        /// 15 is 1 | 2 | 4 | 8, so every feature mask ANDed with it is nonzero.
        /// </summary>
        [Register("TINKER_ENABLE_ALL")]
        public const int TinkerEnableAll = 15;

        [Register("TINKER_ENABLE_CONFIG_PREFIX")]
        public const string TinkerEnableConfigPrefix = "tinker_enable_";

        [Register("TINKER_ID")]
        public const string TinkerId = "TINKER_ID";

        [Register("TINKER_NATIVE_LIBRARY_MASK")]
        public const int TinkerNativeLibraryMask = 2;

        [Register("TINKER_OWN_PREFERENCE_CONFIG_PREFIX")]
        public const string TinkerOwnPreferenceConfigPrefix = "tinker_own_config_";

        [Register("TINKER_PATCH_SERVICE_NOTIFICATION")]
        public const int TinkerPatchServiceNotification = -1119860829;

        [Register("TINKER_RESOURCE_MASK")]
        public const int TinkerResourceMask = 4;

        [Register("TINKER_SAFE_MODE_COUNT_PREFIX")]
        public const string TinkerSafeModeCountPrefix = "safe_mode_count_";

        /// <summary>
        /// Stored as a plain int; any counting against it happens in code that reads the constant.
        /// </summary>
        [Register("TINKER_SAFE_MODE_MAX_COUNT")]
        public const int TinkerSafeModeMaxCount = 3;

        [Register("TINKER_SHARE_PREFERENCE_CONFIG")]
        public const string TinkerSharePreferenceConfig = "tinker_share_config";

        [Register("TINKER_VERSION")]
        public const string TinkerVersion = "1.9.14.17";

        /// <summary>
        /// Its value 8 equals TinkerArkhotMask, but the TYPE_* values are a sequential set from 1
        /// to 8, not bit flags, so the two must not be mixed.
        /// </summary>
        [Register("TYPE_ARKHOT_SO")]
        public const int TypeArkhotSo = 8;

        [Register("TYPE_CLASS_N_DEX")]
        public const int TypeClassNDex = 7;

        [Register("TYPE_DEX")]
        public const int TypeDex = 3;

        [Register("TYPE_DEX_OPT")]
        public const int TypeDexOpt = 4;

        [Register("TYPE_INTERPRET_COMMAND_ERROR")]
        public const int TypeInterpretCommandError = 2;

        [Register("TYPE_INTERPRET_GET_INSTRUCTION_SET_ERROR")]
        public const int TypeInterpretGetInstructionSetError = 1;

        /// <summary>
        /// The interpret codes are non-negative, with 0 for success, unlike the negative ERROR_*
        /// codes.
        /// </summary>
        [Register("TYPE_INTERPRET_OK")]
        public const int TypeInterpretOk = 0;

        [Register("TYPE_LIBRARY")]
        public const int TypeLibrary = 5;

        /// <summary>
        /// TYPE_* values 1 to 8 each appear once in this set.
        /// </summary>
        [Register("TYPE_PATCH_FILE")]
        public const int TypePatchFile = 1;

        [Register("TYPE_PATCH_INFO")]
        public const int TypePatchInfo = 2;

        [Register("TYPE_RESOURCE")]
        public const int TypeResource = 6;

        /// <summary>
        /// Unlike the consts above, this value is an object and cannot be inlined, so it is read
        /// from the Java static field on every get.
        /// </summary>
        [Register("CLASS_N_PATTERN")]
        public static global::Java.Util.Regex.Pattern ClassNPattern {
            get {
                // The text after the dot is the JNI type descriptor for java.util.regex.Pattern.
                // TransferLocalRef hands the returned local reference to the wrapper, so callers
                // must not release it; each access crosses JNI, so hot paths may want to keep the
                // result.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Regex.Pattern>(_members.StaticFields.GetObjectValue("CLASS_N_PATTERN.Ljava/util/regex/Pattern;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Returns the JNI handle of the bound Java class taken from the shared _members table.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the shared peer-member table to the Java.Lang.Object base, which routes JNI field
        /// and method access through it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Reports the Java class of this binding, which the base class uses as the threshold for
        /// telling this type from Java subclasses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// The managed counterpart of ThresholdClass, reporting the managed type registered in
        /// _members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object; the transfer value decides whether the wrapper takes over
        /// the given reference.
        /// </summary>
        protected ShareConstants(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java instance through the no-argument constructor whose JNI signature is
        /// "()V".
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe ShareConstants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A nonzero handle means a peer is already attached, so creating a second Java object
            // here would orphan it.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // The actual runtime type is passed, so a managed subclass gets its own Java peer
            // rather than a plain instance of this class.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // The handle must be set before FinishCreateInstance so that the managed object is
            // linked to the new Java object before its constructor runs.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the object allocated by StartCreateInstance.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Built once when the type initializes, keyed by the slash-separated JNI class name; every
        /// JNI access in this class goes through this table.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/tinker/loader/shareutil/ShareConstants", typeof (ShareConstants));
    }
}

/*
 * Exposes a Java reporting class to C#: a set of integer report keys, a group of static reporting
 * methods and one instance method, SetReporter. Each static method packs its arguments into a
 * stack-allocated argument array and calls the Java static method through the shared _members
 * table, which finds the method by its "name.signature" string. Object arguments travel as their
 * JNI handle, or a null handle when null, and are kept alive until the call returns. The nested
 * IReporter interface and IReporterInvoker work in both directions. The invoker lets C# call
 * onReport on a Java Reporter object, and its static n_ callbacks pass Java calls on to a managed
 * IReporter implementation.
 */
using System;
using Android.Runtime;
using Com.Tencent.Bugly.Beta.Tinker;
using Java.Interop;
using Java.Lang;


namespace Com.Tencent.Bugly.Beta.Tinker {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/tinker/TinkerReport", DoNotGenerateAcw=true)]
	public class TinkerReport : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED']"
		[Register ("KEY_APPLIED")]
		public const int KeyApplied = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_DEXOPT_EXIST']"
		[Register ("KEY_APPLIED_DEXOPT_EXIST")]
		public const int KeyAppliedDexoptExist = (int) 122;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_DEXOPT_FORMAT']"
		[Register ("KEY_APPLIED_DEXOPT_FORMAT")]
		public const int KeyAppliedDexoptFormat = (int) 123;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_DEXOPT_OTHER']"
		[Register ("KEY_APPLIED_DEXOPT_OTHER")]
		public const int KeyAppliedDexoptOther = (int) 121;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_DEX_EXTRACT']"
		[Register ("KEY_APPLIED_DEX_EXTRACT")]
		public const int KeyAppliedDexExtract = (int) 182;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_EXCEPTION']"
		[Register ("KEY_APPLIED_EXCEPTION")]
		public const int KeyAppliedException = (int) 120;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_FAIL_COST_10S_LESS']"
		[Register ("KEY_APPLIED_FAIL_COST_10S_LESS")]
		public const int KeyAppliedFailCost10sLess = (int) 206;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_FAIL_COST_30S_LESS']"
		[Register ("KEY_APPLIED_FAIL_COST_30S_LESS")]
		public const int KeyAppliedFailCost30sLess = (int) 207;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_FAIL_COST_5S_LESS']"
		[Register ("KEY_APPLIED_FAIL_COST_5S_LESS")]
		public const int KeyAppliedFailCost5sLess = (int) 205;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_FAIL_COST_60S_LESS']"
		[Register ("KEY_APPLIED_FAIL_COST_60S_LESS")]
		public const int KeyAppliedFailCost60sLess = (int) 208;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_FAIL_COST_OTHER']"
		[Register ("KEY_APPLIED_FAIL_COST_OTHER")]
		public const int KeyAppliedFailCostOther = (int) 209;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_INFO_CORRUPTED']"
		[Register ("KEY_APPLIED_INFO_CORRUPTED")]
		public const int KeyAppliedInfoCorrupted = (int) 124;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_LIB_EXTRACT']"
		[Register ("KEY_APPLIED_LIB_EXTRACT")]
		public const int KeyAppliedLibExtract = (int) 183;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_PACKAGE_CHECK_APK_TINKER_ID_NOT_FOUND']"
		[Register ("KEY_APPLIED_PACKAGE_CHECK_APK_TINKER_ID_NOT_FOUND")]
		public const int KeyAppliedPackageCheckApkTinkerIdNotFound = (int) 153;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_PACKAGE_CHECK_DEX_META']"
		[Register ("KEY_APPLIED_PACKAGE_CHECK_DEX_META")]
		public const int KeyAppliedPackageCheckDexMeta = (int) 151;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_PACKAGE_CHECK_LIB_META']"
		[Register ("KEY_APPLIED_PACKAGE_CHECK_LIB_META")]
		public const int KeyAppliedPackageCheckLibMeta = (int) 152;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_PACKAGE_CHECK_META_NOT_FOUND']"
		[Register ("KEY_APPLIED_PACKAGE_CHECK_META_NOT_FOUND")]
		public const int KeyAppliedPackageCheckMetaNotFound = (int) 155;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_PACKAGE_CHECK_PATCH_TINKER_ID_NOT_FOUND']"
		[Register ("KEY_APPLIED_PACKAGE_CHECK_PATCH_TINKER_ID_NOT_FOUND")]
		public const int KeyAppliedPackageCheckPatchTinkerIdNotFound = (int) 154;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_PACKAGE_CHECK_RES_META']"
		[Register ("KEY_APPLIED_PACKAGE_CHECK_RES_META")]
		public const int KeyAppliedPackageCheckResMeta = (int) 157;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_PACKAGE_CHECK_SIGNATURE']"
		[Register ("KEY_APPLIED_PACKAGE_CHECK_SIGNATURE")]
		public const int KeyAppliedPackageCheckSignature = (int) 150;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_PACKAGE_CHECK_TINKERFLAG_NOT_SUPPORT']"
		[Register ("KEY_APPLIED_PACKAGE_CHECK_TINKERFLAG_NOT_SUPPORT")]
		public const int KeyAppliedPackageCheckTinkerflagNotSupport = (int) 158;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_PACKAGE_CHECK_TINKER_ID_NOT_EQUAL']"
		[Register ("KEY_APPLIED_PACKAGE_CHECK_TINKER_ID_NOT_EQUAL")]
		public const int KeyAppliedPackageCheckTinkerIdNotEqual = (int) 156;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_PATCH_FILE_EXTRACT']"
		[Register ("KEY_APPLIED_PATCH_FILE_EXTRACT")]
		public const int KeyAppliedPatchFileExtract = (int) 181;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_RESOURCE_EXTRACT']"
		[Register ("KEY_APPLIED_RESOURCE_EXTRACT")]
		public const int KeyAppliedResourceExtract = (int) 184;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_START']"
		[Register ("KEY_APPLIED_START")]
		public const int KeyAppliedStart = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_SUCC_COST_10S_LESS']"
		[Register ("KEY_APPLIED_SUCC_COST_10S_LESS")]
		public const int KeyAppliedSuccCost10sLess = (int) 201;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_SUCC_COST_30S_LESS']"
		[Register ("KEY_APPLIED_SUCC_COST_30S_LESS")]
		public const int KeyAppliedSuccCost30sLess = (int) 202;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_SUCC_COST_5S_LESS']"
		[Register ("KEY_APPLIED_SUCC_COST_5S_LESS")]
		public const int KeyAppliedSuccCost5sLess = (int) 200;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_SUCC_COST_60S_LESS']"
		[Register ("KEY_APPLIED_SUCC_COST_60S_LESS")]
		public const int KeyAppliedSuccCost60sLess = (int) 203;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_SUCC_COST_OTHER']"
		[Register ("KEY_APPLIED_SUCC_COST_OTHER")]
		public const int KeyAppliedSuccCostOther = (int) 204;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_UPGRADE']"
		[Register ("KEY_APPLIED_UPGRADE")]
		public const int KeyAppliedUpgrade = (int) 100;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_UPGRADE_FAIL']"
		[Register ("KEY_APPLIED_UPGRADE_FAIL")]
		public const int KeyAppliedUpgradeFail = (int) 101;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLIED_VERSION_CHECK']"
		[Register ("KEY_APPLIED_VERSION_CHECK")]
		public const int KeyAppliedVersionCheck = (int) 180;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_APPLY_WITH_RETRY']"
		[Register ("KEY_APPLY_WITH_RETRY")]
		public const int KeyApplyWithRetry = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_CRASH_CAUSE_XPOSED_ART']"
		[Register ("KEY_CRASH_CAUSE_XPOSED_ART")]
		public const int KeyCrashCauseXposedArt = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_CRASH_CAUSE_XPOSED_DALVIK']"
		[Register ("KEY_CRASH_CAUSE_XPOSED_DALVIK")]
		public const int KeyCrashCauseXposedDalvik = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_CRASH_FAST_PROTECT']"
		[Register ("KEY_CRASH_FAST_PROTECT")]
		public const int KeyCrashFastProtect = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_DOWNLOAD']"
		[Register ("KEY_DOWNLOAD")]
		public const int KeyDownload = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED']"
		[Register ("KEY_LOADED")]
		public const int KeyLoaded = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_EXCEPTION_DEX']"
		[Register ("KEY_LOADED_EXCEPTION_DEX")]
		public const int KeyLoadedExceptionDex = (int) 252;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_EXCEPTION_DEX_CHECK']"
		[Register ("KEY_LOADED_EXCEPTION_DEX_CHECK")]
		public const int KeyLoadedExceptionDexCheck = (int) 253;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_EXCEPTION_RESOURCE']"
		[Register ("KEY_LOADED_EXCEPTION_RESOURCE")]
		public const int KeyLoadedExceptionResource = (int) 254;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_EXCEPTION_RESOURCE_CHECK']"
		[Register ("KEY_LOADED_EXCEPTION_RESOURCE_CHECK")]
		public const int KeyLoadedExceptionResourceCheck = (int) 255;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_INFO_CORRUPTED']"
		[Register ("KEY_LOADED_INFO_CORRUPTED")]
		public const int KeyLoadedInfoCorrupted = (int) 309;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_INTERPRET_GET_INSTRUCTION_SET_ERROR']"
		[Register ("KEY_LOADED_INTERPRET_GET_INSTRUCTION_SET_ERROR")]
		public const int KeyLoadedInterpretGetInstructionSetError = (int) 450;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_INTERPRET_INTERPRET_COMMAND_ERROR']"
		[Register ("KEY_LOADED_INTERPRET_INTERPRET_COMMAND_ERROR")]
		public const int KeyLoadedInterpretInterpretCommandError = (int) 451;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_INTERPRET_TYPE_INTERPRET_OK']"
		[Register ("KEY_LOADED_INTERPRET_TYPE_INTERPRET_OK")]
		public const int KeyLoadedInterpretTypeInterpretOk = (int) 452;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_MISMATCH_DEX']"
		[Register ("KEY_LOADED_MISMATCH_DEX")]
		public const int KeyLoadedMismatchDex = (int) 300;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_MISMATCH_LIB']"
		[Register ("KEY_LOADED_MISMATCH_LIB")]
		public const int KeyLoadedMismatchLib = (int) 301;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_MISMATCH_RESOURCE']"
		[Register ("KEY_LOADED_MISMATCH_RESOURCE")]
		public const int KeyLoadedMismatchResource = (int) 302;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_MISSING_DEX']"
		[Register ("KEY_LOADED_MISSING_DEX")]
		public const int KeyLoadedMissingDex = (int) 303;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_MISSING_DEX_OPT']"
		[Register ("KEY_LOADED_MISSING_DEX_OPT")]
		public const int KeyLoadedMissingDexOpt = (int) 307;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_MISSING_LIB']"
		[Register ("KEY_LOADED_MISSING_LIB")]
		public const int KeyLoadedMissingLib = (int) 304;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_MISSING_PATCH_FILE']"
		[Register ("KEY_LOADED_MISSING_PATCH_FILE")]
		public const int KeyLoadedMissingPatchFile = (int) 305;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_MISSING_PATCH_INFO']"
		[Register ("KEY_LOADED_MISSING_PATCH_INFO")]
		public const int KeyLoadedMissingPatchInfo = (int) 306;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_MISSING_RES']"
		[Register ("KEY_LOADED_MISSING_RES")]
		public const int KeyLoadedMissingRes = (int) 308;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_PACKAGE_CHECK_APK_TINKER_ID_NOT_FOUND']"
		[Register ("KEY_LOADED_PACKAGE_CHECK_APK_TINKER_ID_NOT_FOUND")]
		public const int KeyLoadedPackageCheckApkTinkerIdNotFound = (int) 353;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_PACKAGE_CHECK_DEX_META']"
		[Register ("KEY_LOADED_PACKAGE_CHECK_DEX_META")]
		public const int KeyLoadedPackageCheckDexMeta = (int) 351;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_PACKAGE_CHECK_LIB_META']"
		[Register ("KEY_LOADED_PACKAGE_CHECK_LIB_META")]
		public const int KeyLoadedPackageCheckLibMeta = (int) 352;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_PACKAGE_CHECK_PACKAGE_META_NOT_FOUND']"
		[Register ("KEY_LOADED_PACKAGE_CHECK_PACKAGE_META_NOT_FOUND")]
		public const int KeyLoadedPackageCheckPackageMetaNotFound = (int) 356;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_PACKAGE_CHECK_PATCH_TINKER_ID_NOT_FOUND']"
		[Register ("KEY_LOADED_PACKAGE_CHECK_PATCH_TINKER_ID_NOT_FOUND")]
		public const int KeyLoadedPackageCheckPatchTinkerIdNotFound = (int) 354;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_PACKAGE_CHECK_RES_META']"
		[Register ("KEY_LOADED_PACKAGE_CHECK_RES_META")]
		public const int KeyLoadedPackageCheckResMeta = (int) 357;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_PACKAGE_CHECK_SIGNATURE']"
		[Register ("KEY_LOADED_PACKAGE_CHECK_SIGNATURE")]
		public const int KeyLoadedPackageCheckSignature = (int) 350;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_PACKAGE_CHECK_TINKERFLAG_NOT_SUPPORT']"
		[Register ("KEY_LOADED_PACKAGE_CHECK_TINKERFLAG_NOT_SUPPORT")]
		public const int KeyLoadedPackageCheckTinkerflagNotSupport = (int) 358;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_PACKAGE_CHECK_TINKER_ID_NOT_EQUAL']"
		[Register ("KEY_LOADED_PACKAGE_CHECK_TINKER_ID_NOT_EQUAL")]
		public const int KeyLoadedPackageCheckTinkerIdNotEqual = (int) 355;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_SUCC_COST_1000_LESS']"
		[Register ("KEY_LOADED_SUCC_COST_1000_LESS")]
		public const int KeyLoadedSuccCost1000Less = (int) 401;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_SUCC_COST_3000_LESS']"
		[Register ("KEY_LOADED_SUCC_COST_3000_LESS")]
		public const int KeyLoadedSuccCost3000Less = (int) 402;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_SUCC_COST_5000_LESS']"
		[Register ("KEY_LOADED_SUCC_COST_5000_LESS")]
		public const int KeyLoadedSuccCost5000Less = (int) 403;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_SUCC_COST_500_LESS']"
		[Register ("KEY_LOADED_SUCC_COST_500_LESS")]
		public const int KeyLoadedSuccCost500Less = (int) 400;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_SUCC_COST_OTHER']"
		[Register ("KEY_LOADED_SUCC_COST_OTHER")]
		public const int KeyLoadedSuccCostOther = (int) 404;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_UNCAUGHT_EXCEPTION']"
		[Register ("KEY_LOADED_UNCAUGHT_EXCEPTION")]
		public const int KeyLoadedUncaughtException = (int) 251;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_LOADED_UNKNOWN_EXCEPTION']"
		[Register ("KEY_LOADED_UNKNOWN_EXCEPTION")]
		public const int KeyLoadedUnknownException = (int) 250;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_REQUEST']"
		[Register ("KEY_REQUEST")]
		public const int KeyRequest = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_TRY_APPLY']"
		[Register ("KEY_TRY_APPLY")]
		public const int KeyTryApply = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_TRY_APPLY_ALREADY_APPLY']"
		[Register ("KEY_TRY_APPLY_ALREADY_APPLY")]
		public const int KeyTryApplyAlreadyApply = (int) 77;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_TRY_APPLY_CONDITION_NOT_SATISFIED']"
		[Register ("KEY_TRY_APPLY_CONDITION_NOT_SATISFIED")]
		public const int KeyTryApplyConditionNotSatisfied = (int) 80;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_TRY_APPLY_CRASH_LIMIT']"
		[Register ("KEY_TRY_APPLY_CRASH_LIMIT")]
		public const int KeyTryApplyCrashLimit = (int) 79;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_TRY_APPLY_DISABLE']"
		[Register ("KEY_TRY_APPLY_DISABLE")]
		public const int KeyTryApplyDisable = (int) 71;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_TRY_APPLY_GOOGLEPLAY']"
		[Register ("KEY_TRY_APPLY_GOOGLEPLAY")]
		public const int KeyTryApplyGoogleplay = (int) 75;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_TRY_APPLY_INSERVICE']"
		[Register ("KEY_TRY_APPLY_INSERVICE")]
		public const int KeyTryApplyInservice = (int) 73;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_TRY_APPLY_JIT']"
		[Register ("KEY_TRY_APPLY_JIT")]
		public const int KeyTryApplyJit = (int) 81;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_TRY_APPLY_MEMORY_LIMIT']"
		[Register ("KEY_TRY_APPLY_MEMORY_LIMIT")]
		public const int KeyTryApplyMemoryLimit = (int) 78;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_TRY_APPLY_NOT_EXIST']"
		[Register ("KEY_TRY_APPLY_NOT_EXIST")]
		public const int KeyTryApplyNotExist = (int) 74;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_TRY_APPLY_ROM_SPACE']"
		[Register ("KEY_TRY_APPLY_ROM_SPACE")]
		public const int KeyTryApplyRomSpace = (int) 76;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_TRY_APPLY_RUNNING']"
		[Register ("KEY_TRY_APPLY_RUNNING")]
		public const int KeyTryApplyRunning = (int) 72;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_TRY_APPLY_SUCCESS']"
		[Register ("KEY_TRY_APPLY_SUCCESS")]
		public const int KeyTryApplySuccess = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/field[@name='KEY_TRY_APPLY_UPGRADE']"
		[Register ("KEY_TRY_APPLY_UPGRADE")]
		public const int KeyTryApplyUpgrade = (int) 70;

		/// <summary>
		/// Returns the JNI handle of the Java class that _members resolves. The static field
		/// initializer for _members runs before any static member of the type is used, so this
		/// property can rely on it being set.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared per-type _members table, so calls that the Java.Lang.Object base
		/// class makes through JniPeerMembers resolve against this Java class and its method
		/// signatures.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Convention followed by Xamarin.Android's generated API directly interacting with the Android framework.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the Java class handle from the same _members table as ThresholdType below. That
		/// keeps the class handle and the managed type that describe TinkerReport consistent with
		/// each other.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Convention followed by Xamarin.Android's generated API directly interacting with the Android framework.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered with _members, which is TinkerReport itself and not
		/// the runtime type of a subclass instance.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Convention followed by Xamarin.Android's generated API directly interacting with the Android framework.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Pairs the JNI class name with the managed type. The static methods, the public
		/// constructor and SetReporter in this class all look up their Java methods through it, so
		/// the class name string must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/tinker/TinkerReport", typeof (TinkerReport));

		/// <summary>
		/// Wraps a Java object that implements the Reporter interface but has no managed peer. The
		/// Register attribute on IReporter names this class as its invoker, so
		/// GetObject&lt;IReporter&gt; on such a handle produces one of these.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/bugly/beta/tinker/TinkerReport$Reporter", DoNotGenerateAcw=true)]
		internal class IReporterInvoker : global::Java.Lang.Object, IReporter {

			/// <summary>
			/// Holds a global reference to the runtime class of the wrapped object, which can be a
			/// concrete implementing class rather than the interface. The constructor creates it
			/// and Dispose frees it. It hides the outer static class_ref inside this nested class.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Per-instance method IDs, zero until the matching OnReport overload first runs. They
			/// are looked up on the concrete class stored in class_ref, so they are cached per
			/// wrapped object and not per type.
			/// </summary>
			IntPtr id_onReport_I;
			IntPtr id_onReport_Ljava_lang_String_;
			/// <summary>
			/// Delegates built on first request by the Get…Handler methods, then reused for every
			/// later request. Both are static because the registered callback is the same for all
			/// instances.
			/// </summary>
			static Delegate cb_onReport_I;
			static Delegate cb_onReport_Ljava_lang_String_;

			/// <summary>
			/// Handle of the Reporter interface itself from _members. Validate uses it to test the
			/// type of an incoming handle. This differs from the instance class_ref, which names
			/// the object's concrete class.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Convention followed by Xamarin.Android's generated API directly interacting with the Android framework.")]
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns the invoker's own _members, declared at the end of this class, so lookups go
			/// against the Reporter interface and not the outer TinkerReport class.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Convention followed by Xamarin.Android's generated API directly interacting with the Android framework.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the concrete class captured in the constructor rather than the interface
			/// handle. After Dispose it reads as zero.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Convention followed by Xamarin.Android's generated API directly interacting with the Android framework.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Returns the managed type recorded in the invoker's _members, which is
			/// IReporterInvoker.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Convention followed by Xamarin.Android's generated API directly interacting with the Android framework.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Turns a raw JNI handle into an IReporter. It reuses a managed peer that is already
			/// registered for that Java object, or creates one. The transfer argument says whether
			/// the caller's reference is taken over or left alone.
			/// </summary>
			public static IReporter GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IReporter> (handle, transfer);
			}

			/// <summary>
			/// Runs as the argument to the base constructor, so a handle of the wrong Java type
			/// throws before the base class takes ownership of it. The error message names the
			/// object's actual Java class and the Reporter interface it failed to match.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.tencent.bugly.beta.tinker.TinkerReport.Reporter"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference before base.Dispose releases the object handle
			/// itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field makes a second Dispose skip the delete, so the global
				// reference is never released twice.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate checks the handle before base stores it, and only after that is the
			/// object's class captured. Every method ID that OnReport looks up later is resolved on
			/// this captured class.
			/// </summary>
			public IReporterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is only valid until the current
				// native frame returns.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// A global reference stays valid for the life of this invoker, which OnReport
				// needs on calls made long after construction.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists. Deleting it
				// keeps the JNI local reference table from filling up.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The Register attribute on IReporter.OnReport(int) names this method. It is asked for
			/// the native callback when a managed IReporter implementation is bound to the Java
			/// onReport(I)V method.
			/// </summary>
			static Delegate GetOnReport_IHandler ()
			{
				if (cb_onReport_I == null)
					cb_onReport_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnReport_I);
				return cb_onReport_I;
			}

			/// <summary>
			/// Entry point when Java calls onReport(int) on an object backed by a managed
			/// IReporter. It finds the managed peer without taking ownership of the handle and
			/// passes the int on unchanged.
			/// </summary>
			static void n_OnReport_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Java.Lang.Object.GetObject<IReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnReport (p0);
			}

			/// <summary>
			/// Calls the Java onReport(int) on the wrapped object, in the C#-to-Java direction. The
			/// method ID is looked up once with signature "(I)V" on the cached class and then
			/// reused.
			/// </summary>
			public unsafe void OnReport (int p0)
			{
				if (id_onReport_I == IntPtr.Zero)
					id_onReport_I = JNIEnv.GetMethodID (class_ref, "onReport", "(I)V");
				// One stack slot is enough for the single int argument. Stack memory needs no
				// freeing and lasts only until the method returns, which is after the call
				// completes.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// CallVoidMethod dispatches virtually, so the concrete Java implementation of
				// onReport runs.
				JNIEnv.CallVoidMethod (Handle, id_onReport_I, __args);
			}

			/// <summary>
			/// The Register attribute on IReporter.OnReport(string) names this method. The cached
			/// delegate uses the PPL marshal shape because the argument crosses as an object
			/// reference, not a primitive.
			/// </summary>
			static Delegate GetOnReport_Ljava_lang_String_Handler ()
			{
				if (cb_onReport_Ljava_lang_String_ == null)
					cb_onReport_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReport_Ljava_lang_String_);
				return cb_onReport_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point when Java calls onReport(String) on an object backed by a managed
			/// IReporter. The string arrives as a JNI handle and must be converted before the
			/// managed method sees it.
			/// </summary>
			static void n_OnReport_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Tencent.Bugly.Beta.Tinker.TinkerReport.IReporter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerReport.IReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// DoNotTransfer copies the text into a managed string and leaves the Java caller's
				// reference alone, since the caller still owns it.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnReport (p0);
			}

			/// <summary>
			/// Calls the Java onReport(String) on the wrapped object. It creates a Java string from
			/// p0, passes its handle and then releases it.
			/// </summary>
			public unsafe void OnReport (string? p0)
			{
				if (id_onReport_Ljava_lang_String_ == IntPtr.Zero)
					id_onReport_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onReport", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (Handle, id_onReport_Ljava_lang_String_, __args);
				// The Java string is only needed for the length of the call. Deleting it right
				// away keeps repeated calls from piling up local references on a thread that stays
				// in native code.
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Binds the invoker to the Java name of the Reporter interface. java_class_ref,
			/// JniPeerMembers and ThresholdType all read from this table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/tinker/TinkerReport$Reporter", typeof (IReporterInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/interface[@name='TinkerReport.Reporter']"
		[Register ("com/tencent/bugly/beta/tinker/TinkerReport$Reporter", "", "Com.Tencent.Bugly.Beta.Tinker.TinkerReport/IReporterInvoker")]
		public interface IReporter : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/interface[@name='TinkerReport.Reporter']/method[@name='onReport' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("onReport", "(I)V", "GetOnReport_IHandler:Com.Tencent.Bugly.Beta.Tinker.TinkerReport/IReporterInvoker, BuglyCrashReportUpgradeBinding")]
			void OnReport (int p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/interface[@name='TinkerReport.Reporter']/method[@name='onReport' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onReport", "(Ljava/lang/String;)V", "GetOnReport_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Tinker.TinkerReport/IReporterInvoker, BuglyCrashReportUpgradeBinding")]
			void OnReport (string? p0);

		}

		/// <summary>
		/// Used by the runtime to wrap a Java TinkerReport instance that already exists. The
		/// transfer argument decides whether this peer takes over javaReference or makes its own
		/// reference.
		/// </summary>
		protected TinkerReport (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/constructor[@name='TinkerReport' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TinkerReport () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java instance is already attached to this peer, so the
			// constructor returns without creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing this.GetType() lets a managed subclass get an instance of its own
				// registered Java class rather than plain TinkerReport. The "()V" string picks the
				// no-argument Java constructor.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// The local reference from StartCreateInstance is handed over, so the peer owns it
				// and the caller must not delete it.
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs after SetHandle, so the Java object is already tied to this managed peer by
				// the time construction finishes.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onApplied' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register ("onApplied", "(JZ)V", "")]
		public static unsafe void OnApplied (long p0, bool p1)
		{
			// The Java method is named by the "name.signature" string. "(JZ)V" means a long and
			// then a boolean, so p0 and p1 must be placed in that order. Their meaning is decided
			// by the Java side.
			const string __id = "onApplied.(JZ)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Calls the static Java method on the class in _members. A failed lookup of __id
				// only shows up at this point at run time, not when compiling.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onApplyCrash' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onApplyCrash", "(Ljava/lang/Throwable;)V", "")]
		public static unsafe void OnApplyCrash (global::Java.Lang.Throwable? p0)
		{
			// A null Throwable goes across as a null JNI reference rather than failing on the
			// managed side. The cast to Java.Lang.Object is only there to read Handle.
			const string __id = "onApplyCrash.(Ljava/lang/Throwable;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps p0 reachable until after the JNI call. Otherwise the wrapper could be
				// collected and its handle released while Java is still reading it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onApplyDexOptFail' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onApplyDexOptFail", "(Ljava/lang/Throwable;)V", "")]
		public static unsafe void OnApplyDexOptFail (global::Java.Lang.Throwable? p0)
		{
			// Marshals its Throwable the same way as OnApplyCrash and keeps it alive through the
			// call. It differs only in the Java method named by __id.
			const string __id = "onApplyDexOptFail.(Ljava/lang/Throwable;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onApplyExtractFail' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onApplyExtractFail", "(I)V", "")]
		public static unsafe void OnApplyExtractFail (int p0)
		{
			// The int passes through as a Java int with no range check. This wrapper does not
			// compare it against the Key constants declared above.
			const string __id = "onApplyExtractFail.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onApplyInfoCorrupted' and count(parameter)=0]"
		[Register ("onApplyInfoCorrupted", "()V", "")]
		public static unsafe void OnApplyInfoCorrupted ()
		{
			// With no parameters, a null argument pointer is passed instead of an empty stack
			// array.
			const string __id = "onApplyInfoCorrupted.()V";

			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onApplyPackageCheckFail' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onApplyPackageCheckFail", "(I)V", "")]
		public static unsafe void OnApplyPackageCheckFail (int p0)
		{
			// Takes one int like OnApplyExtractFail but targets a different Java method. Any int
			// value goes through unchanged.
			const string __id = "onApplyPackageCheckFail.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onApplyPatchServiceStart' and count(parameter)=0]"
		[Register ("onApplyPatchServiceStart", "()V", "")]
		public static unsafe void OnApplyPatchServiceStart ()
		{
			// Takes no arguments, so the only thing that picks the Java method is the __id string.
			const string __id = "onApplyPatchServiceStart.()V";

			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onApplyVersionCheckFail' and count(parameter)=0]"
		[Register ("onApplyVersionCheckFail", "()V", "")]
		public static unsafe void OnApplyVersionCheckFail ()
		{
			// Has the same no-argument shape as OnApplyPatchServiceStart. A wrong name in __id
			// would show up as a lookup failure when called, not at build time.
			const string __id = "onApplyVersionCheckFail.()V";

			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onFastCrashProtect' and count(parameter)=0]"
		[Register ("onFastCrashProtect", "()V", "")]
		public static unsafe void OnFastCrashProtect ()
		{
			// A no-argument static call. It needs no GC.KeepAlive in finally because no managed
			// object handle is passed.
			const string __id = "onFastCrashProtect.()V";

			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onLoadException' and count(parameter)=2 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='int']]"
		[Register ("onLoadException", "(Ljava/lang/Throwable;I)V", "")]
		public static unsafe void OnLoadException (global::Java.Lang.Throwable? p0, int p1)
		{
			// The slot order follows the "(Ljava/lang/Throwable;I)V" signature, with the Throwable
			// in slot 0 and the int in slot 1. Swapping them would pass an int where Java expects
			// a reference.
			const string __id = "onLoadException.(Ljava/lang/Throwable;I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onLoadFileMisMatch' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onLoadFileMisMatch", "(I)V", "")]
		public static unsafe void OnLoadFileMisMatch (int p0)
		{
			// Passes one int to the Java method. The value is not checked against any constant in
			// this class.
			const string __id = "onLoadFileMisMatch.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onLoadFileNotFound' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onLoadFileNotFound", "(I)V", "")]
		public static unsafe void OnLoadFileNotFound (int p0)
		{
			// Has the same single-int marshalling as OnLoadFileMisMatch, aimed at a different Java
			// method.
			const string __id = "onLoadFileNotFound.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onLoadInfoCorrupted' and count(parameter)=0]"
		[Register ("onLoadInfoCorrupted", "()V", "")]
		public static unsafe void OnLoadInfoCorrupted ()
		{
			// A no-argument call, with a null argument pointer as in the other parameterless
			// methods.
			const string __id = "onLoadInfoCorrupted.()V";

			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onLoadInterpretReport' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("onLoadInterpretReport", "(ILjava/lang/Throwable;)V", "")]
		public static unsafe void OnLoadInterpretReport (int p0, global::Java.Lang.Throwable? p1)
		{
			// The order here is the reverse of OnLoadException, with the int first and the
			// Throwable second, as the "(ILjava/lang/Throwable;)V" signature requires.
			const string __id = "onLoadInterpretReport.(ILjava/lang/Throwable;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps p1, not p0, alive, because here the Throwable is the second parameter.
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onLoadPackageCheckFail' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onLoadPackageCheckFail", "(I)V", "")]
		public static unsafe void OnLoadPackageCheckFail (int p0)
		{
			// One int goes to the Java method with no range check.
			const string __id = "onLoadPackageCheckFail.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onLoaded' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("onLoaded", "(J)V", "")]
		public static unsafe void OnLoaded (long p0)
		{
			// p0 crosses as a Java long, matching "J" in the signature, so values beyond the int
			// range are kept.
			const string __id = "onLoaded.(J)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onReportRetryPatch' and count(parameter)=0]"
		[Register ("onReportRetryPatch", "()V", "")]
		public static unsafe void OnReportRetryPatch ()
		{
			// A no-argument static call, resolved at run time by its __id string.
			const string __id = "onReportRetryPatch.()V";

			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onTryApply' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onTryApply", "(Z)V", "")]
		public static unsafe void OnTryApply (bool p0)
		{
			// The bool crosses as a Java boolean, matching "Z" in the signature.
			const string __id = "onTryApply.(Z)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onTryApplyFail' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onTryApplyFail", "(I)V", "")]
		public static unsafe void OnTryApplyFail (int p0)
		{
			// Passes one int to the Java method as given.
			const string __id = "onTryApplyFail.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='onXposedCrash' and count(parameter)=0]"
		[Register ("onXposedCrash", "()V", "")]
		public static unsafe void OnXposedCrash ()
		{
			// The last of the parameterless static calls. It resolves through _members like the
			// others.
			const string __id = "onXposedCrash.()V";

			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		/// <summary>
		/// Caches the callback delegate for setReporter. It is built the first time the handler
		/// below is asked for.
		/// </summary>
		static Delegate? cb_setReporter_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on SetReporter names this method. The runtime asks for it when a
		/// managed subclass overrides SetReporter, so that Java calls to setReporter can reach the
		/// override.
		/// </summary>
		static Delegate GetSetReporter_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_Handler ()
		{
			if (cb_setReporter_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_ == null)
				cb_setReporter_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetReporter_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_);
			return cb_setReporter_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_;
		}

		/// <summary>
		/// Entry point when Java calls setReporter on an object backed by a managed subclass. It
		/// finds both the TinkerReport peer and the Reporter argument without taking ownership of
		/// either handle, then calls the virtual SetReporter.
		/// </summary>
		static void n_SetReporter_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerReport __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java Reporter with no managed peer comes back wrapped in an IReporterInvoker, as
			// the Register attribute on IReporter directs.
			global::Com.Tencent.Bugly.Beta.Tinker.TinkerReport.IReporter? p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerReport.IReporter> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetReporter (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerReport']/method[@name='setReporter' and count(parameter)=1 and parameter[1][@type='com.tencent.bugly.beta.tinker.TinkerReport.Reporter']]"
		[Register ("setReporter", "(Lcom/tencent/bugly/beta/tinker/TinkerReport$Reporter;)V", "GetSetReporter_Lcom_tencent_bugly_beta_tinker_TinkerReport_Reporter_Handler")]
		public virtual unsafe void SetReporter (global::Com.Tencent.Bugly.Beta.Tinker.TinkerReport.IReporter? p0)
		{
			// When this object is exactly a TinkerReport, InvokeVirtualVoidMethod makes a normal
			// virtual call. For a managed subclass it calls the Java implementation non-virtually,
			// so a base call from an override does not loop back into managed code.
			const string __id = "setReporter.(Lcom/tencent/bugly/beta/tinker/TinkerReport$Reporter;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null reporter is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the reporter's managed wrapper alive until Java has received its handle.
				GC.KeepAlive (p0);
			}
		}

	}
}

/*
 * Exposes a Java class's constants and two static methods to C#. The const fields are copied into
 * callers as literals, so reading them needs no Java VM. ApiToMagic and MagicToApi each build a
 * name-plus-signature key, look up the Java static method through the shared _members table, and
 * invoke it over JNI. Both convert their arguments and results between managed and Java forms
 * around the call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Com.Tencent.Tinker.Android.Dex;
using Com.Tencent.Tinker.Android.Dex.Util;
using Java.Interop;
using Android.Runtime;
using Com.Tencent.Tinker.Android.Dex;

namespace Com.Tencent.Tinker.Android.Dex {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.DexFormat']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/DexFormat", DoNotGenerateAcw=true)]
	public sealed class DexFormat : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.DexFormat']/field[@name='API_CURRENT']"
		[Register ("API_CURRENT")]
		public const int ApiCurrent = (int) 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.DexFormat']/field[@name='API_NO_EXTENDED_OPCODES']"
		[Register ("API_NO_EXTENDED_OPCODES")]
		public const int ApiNoExtendedOpcodes = (int) 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.DexFormat']/field[@name='DEX_IN_JAR_NAME']"
		[Register ("DEX_IN_JAR_NAME")]
		public const string DexInJarName = (string) "classes.dex";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.DexFormat']/field[@name='ENDIAN_TAG']"
		[Register ("ENDIAN_TAG")]
		public const int EndianTag = (int) 305419896;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.DexFormat']/field[@name='MAGIC_PREFIX']"
		[Register ("MAGIC_PREFIX")]
		public const string MagicPrefix = (string) "dex\n";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.DexFormat']/field[@name='MAGIC_SUFFIX']"
		[Register ("MAGIC_SUFFIX")]
		public const string MagicSuffix = (string) "\0";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.DexFormat']/field[@name='MAX_MEMBER_IDX']"
		[Register ("MAX_MEMBER_IDX")]
		public const int MaxMemberIdx = (int) 65535;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.DexFormat']/field[@name='MAX_TYPE_IDX']"
		[Register ("MAX_TYPE_IDX")]
		public const int MaxTypeIdx = (int) 65535;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.DexFormat']/field[@name='VERSION_CURRENT']"
		[Register ("VERSION_CURRENT")]
		public const string VersionCurrent = (string) "036";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.DexFormat']/field[@name='VERSION_FOR_API_13']"
		[Register ("VERSION_FOR_API_13")]
		public const string VersionForApi13 = (string) "035";

		/// <summary>
		/// Returns the JNI handle of the Java class object resolved by _members. It is marked new
		/// because it hides a base-class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One member table per class, keyed by the JNI class name. Every property and method below
		/// resolves its Java member through it, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/DexFormat", typeof (DexFormat));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA2147:Make methods that satisfy private interfaces have the LinkDemand", Justification = "We're overriding a method, which is also a protected member.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base class this same table, so its own lookups resolve against the Java
			// class named above.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this tells the base class which Java class and which
			// managed type this binding stops at. Both are taken from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is not intended for public use. It should only
		// be used from within an override of the [Constructor] property or
		// within XA/JLO glue code to construct a peer for JNI object references
		// which have been allocated elsewhere.
		internal DexFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.DexFormat']/method[@name='apiToMagic' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("apiToMagic", "(I)Ljava/lang/String;", "")]
		public static unsafe string ApiToMagic (int targetApiLevel)
		{
			// The key is the method name, a dot, and its JNI signature: one int argument,
			// returning java.lang.String.
			const string __id = "apiToMagic.(I)Ljava/lang/String;";

			// The arguments live on the stack, one slot per Java parameter, so the call makes no
			// heap allocation for them.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (targetApiLevel);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// TransferLocalRef lets the conversion free the local reference once the text has been
			// copied into a managed string. The trailing ! only silences the nullable warning; it
			// does not check for null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='com.tencent.tinker.android.dex.DexFormat']/method[@name='magicToApi' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("magicToApi", "([B)I", "")]
		public static unsafe int MagicToApi (byte[]? magic)
		{
			const string __id = "magicToApi.([B)I";

			// Copies the managed bytes into a new Java byte array. The Java method works on this
			// copy, not on magic itself.
			IntPtr native_magic = JNIEnv.NewArray (magic);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_magic);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				// Copies any changes the Java method made back into magic, then frees the local
				// reference. When magic is null, nothing is copied back or deleted.
				if (magic != null) {
					JNIEnv.CopyArray (native_magic, magic);
					JNIEnv.DeleteLocalRef (native_magic);
				}
				// Keeps magic reachable until the call and the copy-back have finished.
				GC.KeepAlive (magic);
			}
		}
	}
}

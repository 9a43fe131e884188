/*
 * Exposes the Java class registered as com/tencent/bugly/proguard/T to .NET as ReportDispatcher,
 * in both directions. Managed calls to the public methods pack their arguments into JNI values and
 * invoke the Java method found by a "name.descriptor" id through the shared static _members table.
 * Java calls into a managed subclass that overrides one of the virtual methods come in through the
 * static n_ functions. Each n_ function is registered through a lazily cached delegate; it looks
 * up the managed peer, converts the JNI arguments and calls the virtual method. A managed instance
 * gets its Java object either from the Context constructor or by wrapping an existing handle, and
 * every instance call needs that handle to be set first.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Proguard
{

	/// <summary>
	/// Binds this managed type to the existing Java class. DoNotGenerateAcw stops a Java wrapper
	/// class from being produced for this type itself, because the Java class already exists.
	/// Managed subclasses still get their own Java wrapper, and that wrapper is what routes
	/// overridden calls to the n_ functions below.
	/// </summary>
	[global::Android.Runtime.Register("com/tencent/bugly/proguard/T", DoNotGenerateAcw = true)]
	public class ReportDispatcher : global::Java.Lang.Object
	{

		/// <summary>
		/// Cached native-callback delegate for BoolToLong. It stays null until the runtime first
		/// asks for it, and after that it is reused for every registration.
		/// </summary>
		static System.Delegate? cb_a_Z;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of BoolToLong's Register attribute. The runtime calls it
		/// when it registers natives for a managed subclass that overrides BoolToLong. The delegate
		/// type name spells out the native shape: _JniMarshal_PPZ_J has two pointers (the JNI
		/// environment and the Java this), one boolean and a long return, which matches n_A_Z.
		/// </summary>
		static System.Delegate GetA_ZHandler()
		{
			if (cb_a_Z is null)
				cb_a_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_J)n_A_Z);
			return cb_a_Z;
		}

		/// <summary>
		/// Entry point when Java calls a(Z)J on an object whose managed peer overrides BoolToLong.
		/// DoNotTransfer is used because the JNI reference belongs to the calling Java frame and
		/// must not be released here. The call goes through the virtual method, so the override
		/// runs.
		/// </summary>
		static long n_A_Z(IntPtr jnienv, IntPtr native__this, bool p0)
		{
			return global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.ReportDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.BoolToLong(p0);
		}
#pragma warning restore 0169

		static System.Delegate? cb_a_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation as GetA_ZHandler. _JniMarshal_PPI_Z takes one int and returns a
		/// boolean, matching n_A_I.
		/// </summary>
		static System.Delegate GetA_IHandler()
		{
			if (cb_a_I is null)
				cb_a_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_Z)n_A_I);
			return cb_a_I;
		}

		/// <summary>
		/// Resolves the managed peer without taking ownership of the reference and returns the
		/// result of the virtual IntToBool as the Java boolean result.
		/// </summary>
		static bool n_A_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.ReportDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IntToBool(p0);
		}
#pragma warning restore 0169

		static System.Delegate? cb_a_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_Z;
#pragma warning disable 0169
		/// <summary>
		/// The delegate shape _JniMarshal_PPILLLLZ_V is environment and this, then one int, four
		/// object references (ReportContext, two strings, IPayload), one boolean and a void return.
		/// </summary>
		static System.Delegate GetA_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_ZHandler()
		{
			if (cb_a_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_Z is null)
				cb_a_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILLLLZ_V)n_A_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_Z);
			return cb_a_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_Z;
		}

		/// <summary>
		/// Java-to-managed path for Submit. Each reference argument is converted without taking
		/// ownership of the caller's local references. Strings become managed strings and objects
		/// become their managed wrappers. A null handle yields null, and the null-forgiving
		/// operators only silence the compiler without checking anything.
		/// </summary>
		static void n_A_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_Z(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, bool p5)
		{
			global::Com.Tencent.Bugly.Proguard.ReportDispatcher __this = global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.ReportDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Bugly.Proguard.ReportContext? p1 = global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.ReportContext>(native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer)!;
			string? p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Bugly.Proguard.IPayload? p4 = global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.IPayload>(native_p4, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual Submit, so a managed override receives the converted
			// arguments in the same order Java passed them.
			__this.Submit(p0, p1!, p2!, p3!, p4!, p5);
		}
#pragma warning restore 0169

		static System.Delegate? cb_a_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZ;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPILLLLJZ_V is the same shape as Submit's delegate, with a long (J) inserted
		/// before the trailing boolean.
		/// </summary>
		static System.Delegate GetA_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZHandler()
		{
			if (cb_a_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZ is null)
				cb_a_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILLLLJZ_V)n_A_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZ);
			return cb_a_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZ;
		}

		/// <summary>
		/// Same conversion as the Submit handler. The extra long p5 is passed through unchanged
		/// before the boolean p6.
		/// </summary>
		static void n_A_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZ(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, long p5, bool p6)
		{
			global::Com.Tencent.Bugly.Proguard.ReportDispatcher __this = global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.ReportDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Bugly.Proguard.ReportContext? p1 = global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.ReportContext>(native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer)!;
			string? p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Bugly.Proguard.IPayload? p4 = global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.IPayload>(native_p4, JniHandleOwnership.DoNotTransfer);
			__this.SubmitWithTimestamp(p0, p1!, p2!, p3!, p4!, p5, p6);
		}
#pragma warning restore 0169

		static System.Delegate? cb_a_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_ZLjava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPIILLLLZL_V has two ints, four references (byte array, two strings,
		/// IPayload), a boolean and a final reference for the Map.
		/// </summary>
		static System.Delegate GetA_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_ZLjava_util_Map_Handler()
		{
			if (cb_a_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_ZLjava_util_Map_ is null)
				cb_a_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_ZLjava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIILLLLZL_V)n_A_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_ZLjava_util_Map_);
			return cb_a_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_ZLjava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed path for SendPayload. The byte array, strings, payload and Map are
		/// converted from borrowed JNI references, and the ints and boolean pass through directly.
		/// </summary>
		static void n_A_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_ZLjava_util_Map_(IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, bool p6, IntPtr native_p7)
		{
			global::Com.Tencent.Bugly.Proguard.ReportDispatcher __this = global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.ReportDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Produces a managed byte[] filled from the Java array. Writes the override makes to
			// it reach Java only through the copy after the call.
			byte[]? p2 = (byte[]?)JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
			string? p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer)!;
			string? p4 = JNIEnv.GetString(native_p4, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Bugly.Proguard.IPayload? p5 = global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.IPayload>(native_p5, JniHandleOwnership.DoNotTransfer);
			// Exposes the Java Map argument as an IDictionary<string, string> for the managed
			// override.
			global::System.Collections.Generic.IDictionary<string, string>? p7 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(native_p7, JniHandleOwnership.DoNotTransfer);
			// Runs the override before the write-back, because the write-back must see the
			// override's final array contents.
			__this.SendPayload(p0, p1, p2, p3!, p4!, p5!, p6, p7!);
			// Copies the managed array back into the Java array so the Java caller sees any
			// changes the override made. When Java passed null, there is nothing to copy.
			if (p2 is not null)
				JNIEnv.CopyArray(p2, native_p2);
		}
#pragma warning restore 0169

		static System.Delegate? cb_a_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_IIZLjava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPIILLLLIIZL_V matches SendPayload's shape with two more ints (II) before
		/// the boolean.
		/// </summary>
		static System.Delegate GetA_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_IIZLjava_util_Map_Handler()
		{
			if (cb_a_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_IIZLjava_util_Map_ is null)
				cb_a_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_IIZLjava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIILLLLIIZL_V)n_A_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_IIZLjava_util_Map_);
			return cb_a_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_IIZLjava_util_Map_;
		}

		/// <summary>
		/// Same as the SendPayload handler, with the extra ints p6 and p7 passed through. The Map
		/// is now the tenth argument, p9.
		/// </summary>
		static void n_A_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_IIZLjava_util_Map_(IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, int p6, int p7, bool p8, IntPtr native_p9)
		{
			global::Com.Tencent.Bugly.Proguard.ReportDispatcher __this = global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.ReportDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p2 = (byte[]?)JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
			string? p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer)!;
			string? p4 = JNIEnv.GetString(native_p4, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Bugly.Proguard.IPayload? p5 = global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.IPayload>(native_p5, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string>? p9 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(native_p9, JniHandleOwnership.DoNotTransfer);
			__this.SendPayloadEx(p0, p1, p2, p3!, p4!, p5!, p6, p7, p8, p9!);
			// Write-back of the byte array after the override returns, skipped for a null Java
			// array.
			if (p2 is not null)
				JNIEnv.CopyArray(p2, native_p2);
		}
#pragma warning restore 0169

		static System.Delegate? cb_a_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZ;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPIILLLLJZ_V has two ints, four references, a long and a boolean, and no
		/// Map.
		/// </summary>
		static System.Delegate GetA_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZHandler()
		{
			if (cb_a_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZ is null)
				cb_a_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIILLLLJZ_V)n_A_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZ);
			return cb_a_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZ;
		}

		/// <summary>
		/// Same array round trip as the other byte-array handlers, with a long p6 and a boolean p7
		/// in place of the Map.
		/// </summary>
		static void n_A_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZ(IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, long p6, bool p7)
		{
			global::Com.Tencent.Bugly.Proguard.ReportDispatcher __this = global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.ReportDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p2 = (byte[]?)JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
			string? p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer)!;
			string? p4 = JNIEnv.GetString(native_p4, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Bugly.Proguard.IPayload? p5 = global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.IPayload>(native_p5, JniHandleOwnership.DoNotTransfer);
			__this.SendPayloadTimed(p0, p1, p2, p3!, p4!, p5!, p6, p7);
			// Copies override changes into the Java array only when one was passed.
			if (p2 is not null)
				JNIEnv.CopyArray(p2, native_p2);
		}
#pragma warning restore 0169

		static System.Delegate? cb_a_IJ;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPIJ_V takes an int and a long and returns nothing, matching n_A_IJ.
		/// </summary>
		static System.Delegate GetA_IJHandler()
		{
			if (cb_a_IJ is null)
				cb_a_IJ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIJ_V)n_A_IJ);
			return cb_a_IJ;
		}

		/// <summary>
		/// Forwards Java calls of a(IJ)V to the virtual Record on the managed peer.
		/// </summary>
		static void n_A_IJ(IntPtr jnienv, IntPtr native__this, int p0, long p1)
		{
			global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.ReportDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Record(p0, p1);
		}
#pragma warning restore 0169

		static System.Delegate? cb_a_JZ;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPJZ_V takes a long and a boolean and returns nothing.
		/// </summary>
		static System.Delegate GetA_JZHandler()
		{
			if (cb_a_JZ is null)
				cb_a_JZ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJZ_V)n_A_JZ);
			return cb_a_JZ;
		}

		/// <summary>
		/// Java can reach Notify through this handler even though the managed method is protected,
		/// because registration binds the n_ function, not the C# access level.
		/// </summary>
		static void n_A_JZ(IntPtr jnienv, IntPtr native__this, long p0, bool p1)
		{
			global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.ReportDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Notify(p0, p1);
		}
#pragma warning restore 0169

		static System.Delegate? cb_b_I;
#pragma warning disable 0169
		/// <summary>
		/// The handler for the Java method b(I)J. Its shape _JniMarshal_PPI_J takes an int and
		/// returns a long.
		/// </summary>
		static System.Delegate GetB_IHandler()
		{
			if (cb_b_I is null)
				cb_b_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_J)n_B_I);
			return cb_b_I;
		}

		/// <summary>
		/// Returns the virtual Fetch result as the Java long.
		/// </summary>
		static long n_B_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.ReportDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Fetch(p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='T']/field[@name='d']"
		[Register("d")]
		public Com.Tencent.Bugly.Proguard.IPayload Data {
			// Reads the Java instance field d. The id "d.Lcom/tencent/bugly/proguard/P;" is the
			// field name followed by its type descriptor. TransferLocalRef lets the wrapper take
			// over the local reference returned by GetObjectValue. A null field comes back as null
			// despite the null-forgiving operator.
			get {
				const string __id = "d.Lcom/tencent/bugly/proguard/P;";
				var __v = _members.InstanceFields.GetObjectValue(__id, this);
				return global::Java.Lang.Object.GetObject<Com.Tencent.Bugly.Proguard.IPayload>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Passing null stores Java null, because the handle produced for it is zero.
			set {
				const string __id = "d.Lcom/tencent/bugly/proguard/P;";
				// Creates a temporary local reference so the value can be handed to SetValue.
				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
				try {
					_members.InstanceFields.SetValue(__id, this, new JniObjectReference(native_value));
				} finally {
					// The local reference is deleted even if SetValue throws. The Java field keeps
					// its own reference, so deleting the temporary one does not clear the field.
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		/// <summary>
		/// The JNI class handle taken from the shared member table. It hides the base class's
		/// class_ref so code in this type resolves T rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the runtime this type's member table, so lookups made through the base class
			// use T's methods and fields.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an already existing Java object. The transfer value decides
		/// whether the handle is taken over or only referenced.
		/// </summary>
		protected ReportDispatcher(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

		/// <summary>
		/// The single member table behind every call, field access and constructor here. Its JNI
		/// class name must match the Register attribute on the class. Ids are cached per
		/// "name.descriptor" string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/proguard/T", typeof (ReportDispatcher));

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		protected unsafe ReportDispatcher (global::Android.Content.Context? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the peer already has a Java object, as when the Java side
			// created it. Creating a second one would leave two Java objects for one managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The Context argument is passed as a JNI value. A null Context becomes a zero
				// handle, which is Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// GetType() makes a managed subclass create an instance of its own Java wrapper
				// class instead of plain T. SetHandle takes over the returned local reference. It
				// has to come before FinishCreateInstance, which runs the Java constructor against
				// this instance's handle.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the Context wrapper reachable until after the Java call, so its handle is
				// not released while the call is still using it.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='T']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Lcom/tencent/bugly/proguard/T;", "")]
		public static unsafe global::Com.Tencent.Bugly.Proguard.ReportDispatcher? GetInstance ()
		{
			// Calls the static Java method a() with no arguments. If Java returns null, the zero
			// handle makes GetObject return null, hence the nullable return type.
			const string __id = "a.()Lcom/tencent/bugly/proguard/T;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.ReportDispatcher>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='T']/method[@name='a' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("a", "(Landroid/content/Context;)Lcom/tencent/bugly/proguard/T;", "")]
		public static unsafe global::Com.Tencent.Bugly.Proguard.ReportDispatcher? Create (global::Android.Content.Context? p0)
		{
			const string __id = "a.(Landroid/content/Context;)Lcom/tencent/bugly/proguard/T;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Static a(Context). It differs from GetInstance only by this one argument, and a
				// null Context is sent as Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.ReportDispatcher>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='T']/method[@name='a' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("a", "(Z)J", "GetA_ZHandler")]
		public virtual unsafe long BoolToLong (bool p0)
		{
			// The id "a.(Z)J" is the Java name a with the descriptor "(Z)J", meaning one boolean
			// argument and a long return. InvokeVirtual compares the instance's type with this
			// class. For a managed subclass it calls T's method non-virtually, so a base call from
			// an override reaches Java instead of looping back through the handler.
			const string __id = "a.(Z)J";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Returns whatever long the Java method produced, with no managed conversion
				// applied.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='T']/method[@name='a' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("a", "(I)Z", "GetA_IHandler")]
		public virtual unsafe bool IntToBool (int p0)
		{
			// The descriptor "(I)Z" means one int argument and a boolean return. It uses the same
			// virtual/non-virtual choice as BoolToLong.
			const string __id = "a.(I)Z";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='T']/method[@name='a' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='com.tencent.bugly.proguard.pa'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.tencent.bugly.proguard.P'] and parameter[6][@type='boolean']]"
		[Register ("a", "(ILcom/tencent/bugly/proguard/pa;Ljava/lang/String;Ljava/lang/String;Lcom/tencent/bugly/proguard/P;Z)V", "GetA_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_ZHandler")]
		public virtual unsafe void Submit (int p0, global::Com.Tencent.Bugly.Proguard.ReportContext? p1, string? p2, string? p3, global::Com.Tencent.Bugly.Proguard.IPayload? p4, bool p5)
		{
			// The descriptor lists int, pa (bound as ReportContext), String, String, P (bound as
			// IPayload) and boolean, returning void. The order of the __args entries below must
			// follow it exactly.
			const string __id = "a.(ILcom/tencent/bugly/proguard/pa;Ljava/lang/String;Ljava/lang/String;Lcom/tencent/bugly/proguard/P;Z)V";
			// Both strings become JNI local references that are owned here. They are released in
			// the finally block whether or not the Java call throws.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				// Object arguments are passed by their existing handles, with null mapped to a
				// zero handle (Java null), so no extra references are created for them.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				__args [5] = new JniArgumentValue (p5);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes only the references created in this method. The handles of p1 and p4
				// still belong to their wrappers.
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				// Keeps the wrappers alive until the Java call has returned, since only their raw
				// handles were put in __args.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p4);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='T']/method[@name='a' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='com.tencent.bugly.proguard.pa'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.tencent.bugly.proguard.P'] and parameter[6][@type='long'] and parameter[7][@type='boolean']]"
		[Register ("a", "(ILcom/tencent/bugly/proguard/pa;Ljava/lang/String;Ljava/lang/String;Lcom/tencent/bugly/proguard/P;JZ)V", "GetA_ILcom_tencent_bugly_proguard_pa_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZHandler")]
		public virtual unsafe void SubmitWithTimestamp (int p0, global::Com.Tencent.Bugly.Proguard.ReportContext? p1, string? p2, string? p3, global::Com.Tencent.Bugly.Proguard.IPayload? p4, long p5, bool p6)
		{
			// Same as Submit, except a long p5 sits before the boolean in both the descriptor
			// ("...P;JZ)V") and the seven-entry argument block.
			const string __id = "a.(ILcom/tencent/bugly/proguard/pa;Ljava/lang/String;Ljava/lang/String;Lcom/tencent/bugly/proguard/P;JZ)V";
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p4);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='T']/method[@name='a' and count(parameter)=8 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='com.tencent.bugly.proguard.P'] and parameter[7][@type='boolean'] and parameter[8][@type='java.util.Map']]"
		[Register ("a", "(II[BLjava/lang/String;Ljava/lang/String;Lcom/tencent/bugly/proguard/P;ZLjava/util/Map;)V", "GetA_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_ZLjava_util_Map_Handler")]
		public virtual unsafe void SendPayload (int p0, int p1, byte[]? p2, string? p3, string? p4, global::Com.Tencent.Bugly.Proguard.IPayload? p5, bool p6, global::System.Collections.Generic.IDictionary<string, string>? p7)
		{
			const string __id = "a.(II[BLjava/lang/String;Ljava/lang/String;Lcom/tencent/bugly/proguard/P;ZLjava/util/Map;)V";
			// Creates a Java byte array holding p2's contents. It is a separate array, so
			// Java-side writes have to be copied back afterwards.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			// Produces a local reference to a Java Map for p7, which is released in the finally
			// block together with the strings.
			IntPtr native_p7 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p7);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// The slot order is int, int, byte[], String, String, P, boolean, Map, matching
				// the descriptor
				// "(II[BLjava/lang/String;Ljava/lang/String;Lcom/tencent/bugly/proguard/P;ZLjava/util/Map;)V".
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (native_p7);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// After the call, the Java array is copied back into p2 so changes made on the
				// Java side land in the caller's managed array. This runs before the local
				// reference is deleted, because the copy still needs it.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				JNIEnv.DeleteLocalRef (native_p7);
				// Keeps p2, p5 and p7 reachable through the call and the copy-back.
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p5);
				global::System.GC.KeepAlive (p7);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='T']/method[@name='a' and count(parameter)=10 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='com.tencent.bugly.proguard.P'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='boolean'] and parameter[10][@type='java.util.Map']]"
		[Register ("a", "(II[BLjava/lang/String;Ljava/lang/String;Lcom/tencent/bugly/proguard/P;IIZLjava/util/Map;)V", "GetA_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_IIZLjava_util_Map_Handler")]
		public virtual unsafe void SendPayloadEx (int p0, int p1, byte[]? p2, string? p3, string? p4, global::Com.Tencent.Bugly.Proguard.IPayload? p5, int p6, int p7, bool p8, global::System.Collections.Generic.IDictionary<string, string>? p9)
		{
			// Same as SendPayload, with two extra ints p6 and p7 before the boolean. That makes
			// ten arguments, with the Map moved to slot nine.
			const string __id = "a.(II[BLjava/lang/String;Ljava/lang/String;Lcom/tencent/bugly/proguard/P;IIZLjava/util/Map;)V";
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			// Map argument as a local reference, released in the finally block.
			IntPtr native_p9 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p9);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				__args [9] = new JniArgumentValue (native_p9);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p2 != null) {
					// The copy-back after the call works the same way as in SendPayload: the
					// caller's array receives any Java-side changes.
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				JNIEnv.DeleteLocalRef (native_p9);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p5);
				global::System.GC.KeepAlive (p9);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='T']/method[@name='a' and count(parameter)=8 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='com.tencent.bugly.proguard.P'] and parameter[7][@type='long'] and parameter[8][@type='boolean']]"
		[Register ("a", "(II[BLjava/lang/String;Ljava/lang/String;Lcom/tencent/bugly/proguard/P;JZ)V", "GetA_IIarrayBLjava_lang_String_Ljava_lang_String_Lcom_tencent_bugly_proguard_P_JZHandler")]
		public virtual unsafe void SendPayloadTimed (int p0, int p1, byte[]? p2, string? p3, string? p4, global::Com.Tencent.Bugly.Proguard.IPayload? p5, long p6, bool p7)
		{
			// Same byte-array round trip as SendPayload, with a long p6 where SendPayload has its
			// boolean and Map. There is no Map, so no dictionary reference is made or freed.
			const string __id = "a.(II[BLjava/lang/String;Ljava/lang/String;Lcom/tencent/bugly/proguard/P;JZ)V";
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p2 != null) {
					// Copies the Java array back into p2 and then drops the local reference, only
					// when an array was passed.
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p5);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='T']/method[@name='a' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='long']]"
		[Register ("a", "(IJ)V", "GetA_IJHandler")]
		public virtual unsafe void Record (int p0, long p1)
		{
			// The descriptor "(IJ)V" takes an int and a long and returns void. Only primitives are
			// passed, so there are no references to clean up.
			const string __id = "a.(IJ)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='T']/method[@name='a' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register ("a", "(JZ)V", "GetA_JZHandler")]
		protected virtual unsafe void Notify (long p0, bool p1)
		{
			// Protected, so only subclasses call it from managed code. The descriptor "(JZ)V"
			// takes a long and a boolean.
			const string __id = "a.(JZ)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='T']/method[@name='b' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("b", "(I)J", "GetB_IHandler")]
		public virtual unsafe long Fetch (int p0)
		{
			// Binds the Java method named b rather than a. The descriptor "(I)J" takes an int and
			// returns a long, which is returned unchanged.
			const string __id = "b.(I)J";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

	}
}

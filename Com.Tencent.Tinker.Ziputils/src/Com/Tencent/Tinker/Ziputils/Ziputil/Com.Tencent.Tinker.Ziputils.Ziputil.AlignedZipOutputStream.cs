/*
 * Wraps a Java zip output stream so managed code can write zip entries through it. Construction
 * creates the Java object, and each public method forwards its call to the Java method of the same
 * name through `_members`. The static `n_` callbacks handle the other direction: when Java calls
 * closeEntry, putNextEntry, setComment, setLevel or setMethod, the callback looks up the managed
 * wrapper and runs its virtual method, so a managed subclass override takes part. Entries are
 * opened with PutNextEntry and ended with CloseEntry.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Ziputils.Ziputil {
	[global::Android.Runtime.Register ("com/tencent/tinker/ziputils/ziputil/AlignedZipOutputStream", DoNotGenerateAcw=true)]
	public partial class AlignedZipOutputStream : global::Java.Util.Zip.DeflaterOutputStream {
		/// <summary>
		/// Both constants use the standard zip compression method codes: 8 for deflate and 0 for
		/// stored, meaning uncompressed.
		/// </summary>
		[Register ("DEFLATED")]
		public const int Deflated = 8;

		[Register ("STORED")]
		public const int Stored = 0;

		/// <summary>
		/// Holds the delegate for the closeEntry callback. It is built on first request and then
		/// reused, so every later binding gets the same instance.
		/// </summary>
		static Delegate cb_closeEntry;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on CloseEntry names this method, which is how the runtime finds
		/// the delegate that routes Java calls to the managed method. A null check without a lock
		/// can build the delegate twice under a race, but both copies wrap the same target.
		/// </summary>
		static Delegate GetCloseEntryHandler ()
		{
			if (cb_closeEntry == null)
				cb_closeEntry = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseEntry);
			return cb_closeEntry;
		}

		/// <summary>
		/// DoNotTransfer is used because the JNI reference belongs to the Java caller for the
		/// length of the call. The wrapper must not take or release it.
		/// </summary>
		static void n_CloseEntry (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Tinker.Ziputils.Ziputil.AlignedZipOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.AlignedZipOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseEntry ();
		}
#pragma warning restore 0169

		static Delegate cb_putNextEntry_Ljava_util_zip_ZipEntry_;
#pragma warning disable 0169
		static Delegate GetPutNextEntry_Ljava_util_zip_ZipEntry_Handler ()
		{
			if (cb_putNextEntry_Ljava_util_zip_ZipEntry_ == null)
				cb_putNextEntry_Ljava_util_zip_ZipEntry_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PutNextEntry_Ljava_util_zip_ZipEntry_);
			return cb_putNextEntry_Ljava_util_zip_ZipEntry_;
		}

		/// <summary>
		/// If Java passes null, GetObject gives null. The `!` only silences the nullable warning,
		/// so PutNextEntry still receives null.
		/// </summary>
		static void n_PutNextEntry_Ljava_util_zip_ZipEntry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ze)
		{
			global::Com.Tencent.Tinker.Ziputils.Ziputil.AlignedZipOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.AlignedZipOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Zip.ZipEntry? ze = global::Java.Lang.Object.GetObject<global::Java.Util.Zip.ZipEntry> (native_ze, JniHandleOwnership.DoNotTransfer);
			__this.PutNextEntry (ze!);
		}
#pragma warning restore 0169

		static Delegate cb_setComment_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetComment_Ljava_lang_String_Handler ()
		{
			if (cb_setComment_Ljava_lang_String_ == null)
				cb_setComment_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetComment_Ljava_lang_String_);
			return cb_setComment_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string is turned into a managed string before the call. A null Java string
		/// reaches SetComment as null, despite the `!`.
		/// </summary>
		static void n_SetComment_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_comment)
		{
			global::Com.Tencent.Tinker.Ziputils.Ziputil.AlignedZipOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.AlignedZipOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? comment = Android.Runtime.JNIEnv.GetString (native_comment, JniHandleOwnership.DoNotTransfer);
			__this.SetComment (comment!);
		}
#pragma warning restore 0169

		static Delegate cb_setLevel_I;
#pragma warning disable 0169
		static Delegate GetSetLevel_IHandler ()
		{
			if (cb_setLevel_I == null)
				cb_setLevel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLevel_I);
			return cb_setLevel_I;
		}

		/// <summary>
		/// The int crosses JNI as a value, so no lookup is needed for the argument, only for the
		/// wrapper.
		/// </summary>
		static void n_SetLevel_I (IntPtr jnienv, IntPtr native__this, int level)
		{
			global::Com.Tencent.Tinker.Ziputils.Ziputil.AlignedZipOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.AlignedZipOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLevel (level);
		}
#pragma warning restore 0169

		static Delegate cb_setMethod_I;
#pragma warning disable 0169
		static Delegate GetSetMethod_IHandler ()
		{
			if (cb_setMethod_I == null)
				cb_setMethod_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMethod_I);
			return cb_setMethod_I;
		}

		static void n_SetMethod_I (IntPtr jnienv, IntPtr native__this, int method)
		{
			global::Com.Tencent.Tinker.Ziputils.Ziputil.AlignedZipOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.AlignedZipOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMethod (method);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the peer member table keyed by the Java class name. Every constructor and method
		/// call below resolves its Java method through it, using strings of the form
		/// "name.(signature)".
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/tinker/ziputils/ziputil/AlignedZipOutputStream", typeof (AlignedZipOutputStream));

		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		
		/// <summary>
		/// Both threshold members report this class's Java class and managed type. The runtime uses
		/// them to decide how to dispatch calls when the instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. It creates
		/// no new Java object.
		/// </summary>
		protected AlignedZipOutputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='AlignedZipOutputStream']/constructor[@name='AlignedZipOutputStream' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register (".ctor", "(Ljava/io/OutputStream;)V", "")]
		public unsafe AlignedZipOutputStream (global::System.IO.Stream os)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java side already exists and is bound, for example when
			// Java constructs a managed subclass. Creating a second Java object here would orphan
			// one of them.
			if (Handle != IntPtr.Zero)
				return;

			// Adapts the managed Stream to a Java OutputStream and returns a local JNI reference.
			// That reference is only valid until it is deleted in the finally block.
			IntPtr native_os = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (os);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_os);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/OutputStream;)V", GetType (), __args);
				// The wrapper takes ownership of the new local reference. FinishCreateInstance
				// must then run the Java constructor on the now-bound object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/OutputStream;)V", this, __args);
			} finally {
				// The local reference is freed whether or not construction threw. KeepAlive stops
				// `os` from being collected while its adapter was in use.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_os);
				GC.KeepAlive (os);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='AlignedZipOutputStream']/constructor[@name='AlignedZipOutputStream' and count(parameter)=2 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Ljava/io/OutputStream;I)V", "")]
		public unsafe AlignedZipOutputStream (global::System.IO.Stream os, int alignBytes)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Follows the same steps as the one-argument constructor. The only difference is that
			// `alignBytes` is passed as a plain int, with no range check on the managed side.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_os = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (os);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_os);
				__args [1] = new JniArgumentValue (alignBytes);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/OutputStream;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/OutputStream;I)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_os);
				GC.KeepAlive (os);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='AlignedZipOutputStream']/method[@name='closeEntry' and count(parameter)=0]"
		[Register ("closeEntry", "()V", "GetCloseEntryHandler")]
		public virtual unsafe void CloseEntry ()
		{
			// Passes null because closeEntry takes no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("closeEntry.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='AlignedZipOutputStream']/method[@name='putNextEntry' and count(parameter)=1 and parameter[1][@type='java.util.zip.ZipEntry']]"
		[Register ("putNextEntry", "(Ljava/util/zip/ZipEntry;)V", "GetPutNextEntry_Ljava_util_zip_ZipEntry_Handler")]
		public virtual unsafe void PutNextEntry (global::Java.Util.Zip.ZipEntry ze)
		{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null entry is sent to Java as a null reference rather than rejected here.
			__args [0] = new JniArgumentValue (ze == null ? IntPtr.Zero : ((global::Java.Lang.Object) ze).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("putNextEntry.(Ljava/util/zip/ZipEntry;)V", this, __args);
		} finally {
			// Keeps the entry wrapper alive until the Java call returns, so its handle can't be
			// released mid-call.
			GC.KeepAlive (ze);
		}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='AlignedZipOutputStream']/method[@name='setComment' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setComment", "(Ljava/lang/String;)V", "GetSetComment_Ljava_lang_String_Handler")]
		public virtual unsafe void SetComment (string? comment)
		{
			// Creates a Java string local reference. The finally block deletes it even if the Java
			// method throws.
			IntPtr native_comment = JNIEnv.NewString (comment);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_comment);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setComment.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_comment);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='AlignedZipOutputStream']/method[@name='setLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLevel", "(I)V", "GetSetLevel_IHandler")]
		public virtual unsafe void SetLevel (int level)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (level);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setLevel.(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='AlignedZipOutputStream']/method[@name='setMethod' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMethod", "(I)V", "GetSetMethod_IHandler")]
		public virtual unsafe void SetMethod (int method)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (method);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setMethod.(I)V", this, __args);
		}

	}
}

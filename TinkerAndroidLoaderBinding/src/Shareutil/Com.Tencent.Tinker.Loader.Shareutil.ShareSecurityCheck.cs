/*
 * Binds a Java class so managed code can build it from an Android Context and use its two map
 * getters and its signature check through JNI. Each member works in both directions. A managed
 * call goes through _members to the Java method named by name and signature. A Java-side call
 * reaches a lazily built static delegate, which finds the managed instance and calls the matching
 * virtual member, so a managed subclass's override is used from Java too. The map getters turn a
 * returned Java HashMap into a string-to-string dictionary.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Loader.Shareutil {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareSecurityCheck']"
	[global::Android.Runtime.Register ("com/tencent/tinker/loader/shareutil/ShareSecurityCheck", DoNotGenerateAcw=true)]
	public class ShareSecurityCheck : global::Java.Lang.Object {

		/// <summary>
		/// Shared table through which the constructor and every instance call look up Java methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/loader/shareutil/ShareSecurityCheck", typeof (ShareSecurityCheck));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ShareSecurityCheck (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareSecurityCheck']/constructor[@name='ShareSecurityCheck' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ShareSecurityCheck (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skip creating a Java object when a peer is already bound.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the context's Java object; a null context becomes a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				JniObjectReference o;
				// Creation uses the one-Context constructor signature, and the same arguments go
				// to the finish step.
				o = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper alive until the Java constructor has received it.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate cached after its first creation, so later lookups reuse it.
		/// </summary>
		static Delegate cb_getMetaContentMap;
#pragma warning disable 0169
		static Delegate GetGetMetaContentMapHandler ()
		{
			if (cb_getMetaContentMap == null)
				cb_getMetaContentMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMetaContentMap);
			return cb_getMetaContentMap;
		}

		/// <summary>
		/// Java-to-managed entry. It finds the managed instance without taking ownership of the
		/// reference, reads the virtual property (possibly an override), and converts the
		/// dictionary back into a Java map local reference.
		/// </summary>
		static IntPtr n_GetMetaContentMap (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Shareutil.ShareSecurityCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MetaContentMap);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareSecurityCheck']/method[@name='getMetaContentMap' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> MetaContentMap {
			// The third Register argument names the handler method above, which is how the Java
			// side reaches n_GetMetaContentMap.
			[Register ("getMetaContentMap", "()Ljava/util/HashMap;", "GetGetMetaContentMapHandler")]
			get {
				const string __id = "getMetaContentMap.()Ljava/util/HashMap;";
				
				// Calls the Java getter with no arguments; the returned local reference is taken
				// over by FromJniHandle.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return  global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPackagePropertiesIfPresent;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request, like the MetaContentMap handler.
		/// </summary>
		static Delegate GetGetPackagePropertiesIfPresentHandler ()
		{
			if (cb_getPackagePropertiesIfPresent == null)
				cb_getPackagePropertiesIfPresent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPackagePropertiesIfPresent);
			return cb_getPackagePropertiesIfPresent;
		}

		static IntPtr n_GetPackagePropertiesIfPresent (IntPtr jnienv, IntPtr native__this)
		{
			// Same reverse path as n_GetMetaContentMap, for PackagePropertiesIfPresent.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Shareutil.ShareSecurityCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PackagePropertiesIfPresent);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareSecurityCheck']/method[@name='getPackagePropertiesIfPresent' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> PackagePropertiesIfPresent {
			[Register ("getPackagePropertiesIfPresent", "()Ljava/util/HashMap;", "GetGetPackagePropertiesIfPresentHandler")]
			get {
				const string __id = "getPackagePropertiesIfPresent.()Ljava/util/HashMap;";
				
				// Java call result wrapped as a string-to-string dictionary that owns the local
				// reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return  global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_verifyPatchMetaSignature_Ljava_io_File_;
#pragma warning disable 0169
		static Delegate GetVerifyPatchMetaSignature_Ljava_io_File_Handler ()
		{
			if (cb_verifyPatchMetaSignature_Ljava_io_File_ == null)
				cb_verifyPatchMetaSignature_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_VerifyPatchMetaSignature_Ljava_io_File_);
			return cb_verifyPatchMetaSignature_Ljava_io_File_;
		}

		/// <summary>
		/// Java-to-managed entry for the signature check. Both references are wrapped with
		/// DoNotTransfer because the Java caller still owns them.
		/// </summary>
		static bool n_VerifyPatchMetaSignature_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
		{
			global::Com.Tencent.Tinker.Loader.Shareutil.ShareSecurityCheck __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Shareutil.ShareSecurityCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File path = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_path, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a managed override decides the result returned to Java.
			bool __ret = __this.VerifyPatchMetaSignature (path);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareSecurityCheck']/method[@name='verifyPatchMetaSignature' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("verifyPatchMetaSignature", "(Ljava/io/File;)Z", "GetVerifyPatchMetaSignature_Ljava_io_File_Handler")]
		public virtual unsafe bool VerifyPatchMetaSignature (global::Java.IO.File path)
		{
			const string __id = "verifyPatchMetaSignature.(Ljava/io/File;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null path is passed on as a null reference; the Java method decides how to
				// handle it.
				__args [0] = new JniArgumentValue ((path == null) ? IntPtr.Zero : ((global::Java.Lang.Object) path).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps path alive until the Java call has returned.
				GC.KeepAlive (path);
			}
		}

	}
}

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher {

	[global::Android.Runtime.RegisterAttribute ("com/tencent/tinker/commons/dexpatcher/DexPatchApplier", DoNotGenerateAcw=true)]
	public partial class DexPatchApplier : global::Java.Lang.Object {
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. It is protected so that subclasses can use it, since the
		/// class is not sealed.
		/// </summary>
		protected DexPatchApplier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/DexPatchApplier", typeof (DexPatchApplier));
		

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher']/class[@name='DexPatchApplier']/constructor[@name='DexPatchApplier' and count(parameter)=2 and parameter[1][@type='com.tencent.tinker.android.dex.Dex'] and parameter[2][@type='com.tencent.tinker.commons.dexpatcher.struct.DexPatchFile']]"
		[Register (".ctor", "(Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;)V", "")]
		public unsafe DexPatchApplier (global::Com.Tencent.Tinker.Android.Dex.Dex oldDexIn, global::Com.Tencent.Tinker.Commons.Dexpatcher.Struct.DexPatchFile patchFileIn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a subclass or an existing reference has already bound a Java
			// peer. In that case the arguments are ignored.
			if (Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Null arguments reach the Java constructor as null. Each wrapper's handle is
				// passed as it stands.
				__args [0] = new global::Java.Interop.JniArgumentValue ((oldDexIn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldDexIn).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((patchFileIn == null) ? IntPtr.Zero : patchFileIn.Handle);
				// The signature string must match the Java constructor exactly and be the same in
				// both calls, or the constructor is not found.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;)V", GetType (), __args);
				// The new local reference is owned by this wrapper from here on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/tinker/android/dex/Dex;Lcom/tencent/tinker/commons/dexpatcher/struct/DexPatchFile;)V", this, __args);
			} finally {
				// Keeps both arguments, and their Java references, alive until the Java
				// constructor has finished.
				global::System.GC.KeepAlive (oldDexIn);
				global::System.GC.KeepAlive (patchFileIn);
			}
		}

		[Register (".ctor", "(Ljava/io/File;Ljava/io/File;)V", "")]
		public unsafe DexPatchApplier (global::Java.IO.File oldDexIn, global::Java.IO.File patchFileIn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((oldDexIn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldDexIn).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((patchFileIn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patchFileIn).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/File;Ljava/io/File;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/File;Ljava/io/File;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (oldDexIn);
				global::System.GC.KeepAlive (patchFileIn);
			}
		}

		[Register (".ctor", "(Ljava/io/InputStream;Ljava/io/InputStream;)V", "")]
		public unsafe DexPatchApplier (global::System.IO.Stream oldDexIn, global::System.IO.Stream patchFileIn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The streams are converted only after the Handle check, so no local references are
			// made when the constructor returns early.
			IntPtr native_oldDexIn = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (oldDexIn);
			IntPtr native_patchFileIn = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (patchFileIn);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_oldDexIn);
				__args [1] = new JniArgumentValue (native_patchFileIn);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;Ljava/io/InputStream;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;Ljava/io/InputStream;)V", this, __args);
			} finally {
				// Frees the local references to the stream wrappers even when the Java constructor
				// throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_oldDexIn);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_patchFileIn);
				global::System.GC.KeepAlive (oldDexIn);
				global::System.GC.KeepAlive (patchFileIn);
			}
		}

		/// <summary>
		/// Cached delegates for Java-to-managed calls of ExecuteAndSaveTo. Each one is created
		/// once, on first use.
		/// </summary>
		static Delegate cb_executeAndSaveTo_Ljava_io_File_;
		static Delegate cb_executeAndSaveTo_Ljava_io_OutputStream_;
#pragma warning disable 0169
		/// <summary>
		/// This method is found by the name given in the Register attribute on
		/// ExecuteAndSaveTo(File), so the two names must change together.
		/// </summary>
		static Delegate GetExecuteAndSaveTo_Ljava_io_File_Handler ()
		{
			if (cb_executeAndSaveTo_Ljava_io_File_ == null)
				cb_executeAndSaveTo_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ExecuteAndSaveTo_Ljava_io_File_);
			return cb_executeAndSaveTo_Ljava_io_File_;
		}

		/// <summary>
		/// Entry point when Java calls executeAndSaveTo on a managed subclass. The references
		/// belong to the caller, so DoNotTransfer leaves them unreleased here.
		/// </summary>
		static void n_ExecuteAndSaveTo_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
		{
			DexPatchApplier __this = global::Java.Lang.Object.GetObject<DexPatchApplier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.IO.File @file = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_file, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual method, so a managed override handles the Java call.
			__this.ExecuteAndSaveTo (@file!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher']/class[@name='DexPatchApplier']/method[@name='executeAndSaveTo' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("executeAndSaveTo", "(Ljava/io/File;)V", "GetExecuteAndSaveTo_Ljava_io_File_Handler")]
		public virtual unsafe void ExecuteAndSaveTo (global::Java.IO.File @file)
		{
			// Subclasses may override this method. Java calls reach such an override through the
			// handler above.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((@file == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) @file).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("executeAndSaveTo.(Ljava/io/File;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (@file);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This method is found by the name given in the Register attribute on
		/// ExecuteAndSaveTo(Stream), so the two names must change together.
		/// </summary>
		static Delegate GetExecuteAndSaveTo_Ljava_io_OutputStream_Handler ()
		{
			if (cb_executeAndSaveTo_Ljava_io_OutputStream_ == null)
				cb_executeAndSaveTo_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ExecuteAndSaveTo_Ljava_io_OutputStream_);
			return cb_executeAndSaveTo_Ljava_io_OutputStream_;
		}

		static void n_ExecuteAndSaveTo_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out)
		{
			DexPatchApplier __this = global::Java.Lang.Object.GetObject<DexPatchApplier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Presents the Java OutputStream as a managed Stream without taking ownership of its
			// reference.
			global::System.IO.Stream @out = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			__this.ExecuteAndSaveTo (@out!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher']/class[@name='DexPatchApplier']/method[@name='executeAndSaveTo' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("executeAndSaveTo", "(Ljava/io/OutputStream;)V", "GetExecuteAndSaveTo_Ljava_io_OutputStream_Handler")]
		public virtual unsafe void ExecuteAndSaveTo (global::System.IO.Stream @out)
		{
			// The managed stream is wrapped as a Java OutputStream only for this call. Its local
			// reference is freed in finally, even if the patch fails.
			IntPtr native__out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native__out);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("executeAndSaveTo.(Ljava/io/OutputStream;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native__out);
				global::System.GC.KeepAlive (@out);
			}
		}

	}
}

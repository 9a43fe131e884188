/*
 * Exposes a Java annotations-directory object from the com/tencent/tinker/android/dex package to
 * C#, reading and writing its Java fields and calling its Java methods through JNI. Every
 * property, constructor and method goes through the one static _members table. That table is keyed
 * by the Java class path and resolves fields and methods from "name.signature" strings. Java can
 * call back into managed code for byteCountInDex and compareTo. Each has a lazily created
 * delegate, a handler method named in its Register attribute, and a static n_ bridge that finds
 * the managed peer and calls the virtual C# method.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationsDirectory']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/AnnotationsDirectory", DoNotGenerateAcw=true)]
	public partial class AnnotationsDirectory : global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section.Item {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationsDirectory']/field[@name='classAnnotationsOffset']"
		[Register ("classAnnotationsOffset")]
		public int ClassAnnotationsOffset {
			get {
				return _members.InstanceFields.GetInt32Value ("classAnnotationsOffset.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("classAnnotationsOffset.I", this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationsDirectory']/field[@name='fieldAnnotations']"
		[Register ("fieldAnnotations")]
		public IList<int[]> FieldAnnotations {
			get {
				// GetObjectValue returns a local reference to the [[I (int[][]) field.
				// TransferLocalRef hands that reference to FromJniHandle, so the wrapper owns it
				// and it must not be deleted here.
				return JavaArray<int[]>.FromJniHandle (_members.InstanceFields.GetObjectValue ("fieldAnnotations.[[I", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The Java array exists as a local reference only for the store. The finally
				// deletes it even if SetValue throws, while the Java field keeps its own reference
				// to the array.
				IntPtr native_value = JavaArray<int[]>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("fieldAnnotations.[[I", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationsDirectory']/field[@name='methodAnnotations']"
		[Register ("methodAnnotations")]
		public IList<int[]> MethodAnnotations {
			get {
				// Same ownership rules as FieldAnnotations: the getter hands its local reference
				// to the wrapper, and the setter deletes its temporary reference after the store.
				return JavaArray<int[]>.FromJniHandle (_members.InstanceFields.GetObjectValue ("methodAnnotations.[[I", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JavaArray<int[]>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("methodAnnotations.[[I", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationsDirectory']/field[@name='parameterAnnotations']"
		[Register ("parameterAnnotations")]
		public IList<int[]> ParameterAnnotations {
			get {
				// Same pattern again, for the parameterAnnotations field of type int[][].
				return JavaArray<int[]>.FromJniHandle (_members.InstanceFields.GetObjectValue ("parameterAnnotations.[[I", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JavaArray<int[]>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("parameterAnnotations.[[I", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the base class_ref with this type's own JNI class handle, taken from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base peer code this type's member table, so calls made through the base
			// resolve against this Java class.
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the base peer code which Java class and
			// managed type this wrapper stands for. They let it tell an instance of exactly this
			// type from one of a managed subclass when it chooses how to invoke Java methods.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared by every instance and every member above. The class path string must match the
		/// one in the type's Register attribute, or field and method lookups fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/AnnotationsDirectory", typeof (AnnotationsDirectory));

		/// <summary>
		/// Wraps an existing Java object handle; transfer decides whether this wrapper takes over
		/// that reference.
		/// </summary>
		protected AnnotationsDirectory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationsDirectory']/constructor[@name='AnnotationsDirectory' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int[][]'] and parameter[4][@type='int[][]'] and parameter[5][@type='int[][]']]"
		[Register (".ctor", "(II[[I[[I[[I)V", "")]
		public unsafe AnnotationsDirectory (int off, int classAnnotationsOffset, int[][] fieldAnnotations, int[][] methodAnnotations, int[][] parameterAnnotations) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this peer, so no second
			// Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Each managed int[][] becomes a new Java array before the call. These are made before
			// the try because the finally block copies back from them and deletes them.
			IntPtr native_fieldAnnotations = JNIEnv.NewArray (fieldAnnotations);
			IntPtr native_methodAnnotations = JNIEnv.NewArray (methodAnnotations);
			IntPtr native_parameterAnnotations = JNIEnv.NewArray (parameterAnnotations);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (off);
				__args [1] = new JniArgumentValue (classAnnotationsOffset);
				__args [2] = new JniArgumentValue (native_fieldAnnotations);
				__args [3] = new JniArgumentValue (native_methodAnnotations);
				__args [4] = new JniArgumentValue (native_parameterAnnotations);
				// Creation is split. StartCreateInstance allocates the Java object, SetHandle
				// binds this wrapper to it, and only then does FinishCreateInstance run the Java
				// constructor with the same arguments, so the peer is already bound while that
				// constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(II[[I[[I[[I)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(II[[I[[I[[I)V", this, __args);
			} finally {
				// Each Java array's contents are copied back into the caller's managed array, so
				// any change the Java constructor made shows up there. A null argument has nothing
				// to copy or delete.
				if (fieldAnnotations != null) {
					JNIEnv.CopyArray (native_fieldAnnotations, fieldAnnotations);
					JNIEnv.DeleteLocalRef (native_fieldAnnotations);
				}
				if (methodAnnotations != null) {
					JNIEnv.CopyArray (native_methodAnnotations, methodAnnotations);
					JNIEnv.DeleteLocalRef (native_methodAnnotations);
				}
				if (parameterAnnotations != null) {
					JNIEnv.CopyArray (native_parameterAnnotations, parameterAnnotations);
					JNIEnv.DeleteLocalRef (native_parameterAnnotations);
				}
				// Keeps the managed arrays reachable until all the native work above has finished.
				GC.KeepAlive (fieldAnnotations);
				GC.KeepAlive (methodAnnotations);
				GC.KeepAlive (parameterAnnotations);
			}
		}

		/// <summary>
		/// Cached bridge delegate, built on first request and then reused.
		/// </summary>
		static Delegate cb_byteCountInDex;
#pragma warning disable 0169
		/// <summary>
		/// This handler's name is the third Register argument on ByteCountInDex; the runtime calls
		/// it to get the delegate it binds to the Java method.
		/// </summary>
		static Delegate GetByteCountInDexHandler ()
		{
			if (cb_byteCountInDex == null)
				cb_byteCountInDex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ByteCountInDex);
			return cb_byteCountInDex;
		}

		/// <summary>
		/// Entry point from Java. It maps the Java this handle to its managed peer without taking
		/// ownership, then calls the virtual ByteCountInDex so a C# override runs.
		/// </summary>
		static int n_ByteCountInDex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ByteCountInDex ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationsDirectory']/method[@name='byteCountInDex' and count(parameter)=0]"
		[Register ("byteCountInDex", "()I", "GetByteCountInDexHandler")]
		public override unsafe int ByteCountInDex ()
		{
			// Calls the Java byteCountInDex with no arguments and returns its int result.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("byteCountInDex.()I", this, null);
		}

		/// <summary>
		/// Cached bridge delegate for compareTo, built once by the handler below.
		/// </summary>
		static Delegate cb_compareTo_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_;
#pragma warning disable 0169
		static Delegate GetRawCompareTo_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_Handler ()
		{
			if (cb_compareTo_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ == null)
				cb_compareTo_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_RawCompareTo_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_);
			return cb_compareTo_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_;
		}

		/// <summary>
		/// A null native_other yields a null other, which RawCompareTo then passes on to Java as a
		/// null reference.
		/// </summary>
		static int n_RawCompareTo_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
		{
			global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory? other = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory> (native_other, JniHandleOwnership.DoNotTransfer);
			return __this.RawCompareTo (other);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationsDirectory']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.AnnotationsDirectory']]"
		[Register ("compareTo", "(Lcom/tencent/tinker/android/dex/AnnotationsDirectory;)I", "GetRawCompareTo_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_Handler")]
		public virtual unsafe int RawCompareTo (global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory? other)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null other is sent to Java as a null reference, IntPtr.Zero.
				__args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("compareTo.(Lcom/tencent/tinker/android/dex/AnnotationsDirectory;)I", this, __args);
			} finally {
				// Keeps other alive until Java has returned, so its handle stays valid during the
				// call.
				GC.KeepAlive (other);
			}
		}

		/// <summary>
		/// Any argument that is not an AnnotationsDirectory, including null, reaches RawCompareTo
		/// as null through the as cast.
		/// </summary>
		public override int CompareTo (Java.Lang.Object? o)
		{
			return RawCompareTo (o as global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory);
		}

	}
}

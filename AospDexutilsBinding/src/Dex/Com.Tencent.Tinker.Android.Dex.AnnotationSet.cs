/*
 * Wraps a Java AnnotationSet, exposing its int array of annotation offsets, its byteCountInDex and
 * its typed compareTo to managed code through ids cached in _members. The class is open to managed
 * subclasses, so each bound Java method has a connector. A handler named in its Register attribute
 * lazily builds a delegate to a static n_ method, and Java calls reach the managed virtual method
 * through it. Constructing from managed code copies the offsets into a new Java int array, builds
 * the Java object with it, then copies the array back and frees it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationSet']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/AnnotationSet", DoNotGenerateAcw=true)]
	public partial class AnnotationSet : global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section.Item {
		/// <summary>
		/// An argument that is not an AnnotationSet becomes null through the as cast, and that null
		/// is what Java compareTo receives.
		/// </summary>
		public override int CompareTo (global::Java.Lang.Object? o)
		{
			return RawCompareTo (o as global::Com.Tencent.Tinker.Android.Dex.AnnotationSet);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationSet']/field[@name='annotationOffsets']"
		[Register ("annotationOffsets")]
		public global::System.Collections.Generic.IList<int>? AnnotationOffsets {
			get {
				const string __id = "annotationOffsets.[I";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "annotationOffsets.[I";

				// The list becomes a Java int array behind a local reference, which is assigned to
				// the field and then released; the field itself keeps the array alive in Java.
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/AnnotationSet", typeof (AnnotationSet));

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

		/// <summary>
		/// Wraps an existing Java AnnotationSet, and is protected so derived wrappers can chain to
		/// it.
		/// </summary>
		protected AnnotationSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationSet']/constructor[@name='AnnotationSet' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int[]']]"
		[Register (".ctor", "(I[I)V", "")]
		public unsafe AnnotationSet (int off, int[] annotationOffsets) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// JNI cannot take a managed array, so the offsets are first copied into a new Java int
			// array.
			IntPtr native_annotationOffsets = JNIEnv.NewArray (annotationOffsets);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (off);
				__args [1] = new JniArgumentValue (native_annotationOffsets);
				var __r = _members.InstanceMethods.StartCreateInstance ("(I[I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I[I)V", this, __args);
			} finally {
				// The Java array is copied back into the caller's array, so any element the Java
				// constructor changed is visible afterwards: if it set element 0 to 8,
				// annotationOffsets[0] reads 8. With no array passed, both the copy-back and the
				// release are skipped.
				if (annotationOffsets != null) {
					JNIEnv.CopyArray (native_annotationOffsets, annotationOffsets);
					JNIEnv.DeleteLocalRef (native_annotationOffsets);
				}

				global::System.GC.KeepAlive (annotationOffsets);
			}
		}

		/// <summary>
		/// Built on first request by the handler below and reused for every later Java call of
		/// byteCountInDex.
		/// </summary>
		static Delegate? cb_byteCountInDex;
#pragma warning disable 0169
		static Delegate GetByteCountInDexHandler ()
		{
			if (cb_byteCountInDex == null)
				cb_byteCountInDex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ByteCountInDex);
			return cb_byteCountInDex;
		}

		/// <summary>
		/// Java enters here through JNI. native__this is wrapped with DoNotTransfer because that
		/// reference belongs to the JNI call, and the call then goes to ByteCountInDex, which a
		/// subclass may override.
		/// </summary>
		static int n_ByteCountInDex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Tinker.Android.Dex.AnnotationSet __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ByteCountInDex ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationSet']/method[@name='byteCountInDex' and count(parameter)=0]"
		[Register ("byteCountInDex", "()I", "GetByteCountInDexHandler")]
		public override unsafe int ByteCountInDex ()
		{
			// Calls Java byteCountInDex, while an override in a managed subclass is reached from
			// Java through n_ByteCountInDex instead.
			const string __id = "byteCountInDex.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
		}

		static Delegate? cb_compareTo_Lcom_tencent_tinker_android_dex_AnnotationSet_;
#pragma warning disable 0169
		static Delegate GetRawCompareTo_Lcom_tencent_tinker_android_dex_AnnotationSet_Handler ()
		{
			if (cb_compareTo_Lcom_tencent_tinker_android_dex_AnnotationSet_ == null)
				cb_compareTo_Lcom_tencent_tinker_android_dex_AnnotationSet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_RawCompareTo_Lcom_tencent_tinker_android_dex_AnnotationSet_);
			return cb_compareTo_Lcom_tencent_tinker_android_dex_AnnotationSet_;
		}

		static int n_RawCompareTo_Lcom_tencent_tinker_android_dex_AnnotationSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
		{
			global::Com.Tencent.Tinker.Android.Dex.AnnotationSet __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument yields null here, so RawCompareTo receives null rather than a
			// wrapper.
			global::Com.Tencent.Tinker.Android.Dex.AnnotationSet? other = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSet> (native_other, JniHandleOwnership.DoNotTransfer);
			return __this.RawCompareTo (other);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationSet']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.AnnotationSet']]"
		[Register ("compareTo", "(Lcom/tencent/tinker/android/dex/AnnotationSet;)I", "GetRawCompareTo_Lcom_tencent_tinker_android_dex_AnnotationSet_Handler")]
		public virtual unsafe int RawCompareTo (global::Com.Tencent.Tinker.Android.Dex.AnnotationSet? other)
		{
			const string __id = "compareTo.(Lcom/tencent/tinker/android/dex/AnnotationSet;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is passed as a zero handle, and GC.KeepAlive below holds other's wrapper
				// until Java has finished with that handle.
				__args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : other.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (other);
			}
		}
	}
}

/*
 * Wraps a Java AnnotationSetRefList whose bound field is an int array of annotation set reference
 * items, and binds its byteCountInDex and typed compareTo. Field and method access go through JNI
 * ids cached once in the static _members table and shared by all instances. Because managed
 * subclasses are allowed, each bound method pairs an outgoing JNI call with an incoming n_
 * callback. That callback is reached through a lazily created delegate, so Java can call a managed
 * override. The public constructor moves the item array to Java and back around the creation of
 * the Java object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationSetRefList']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/AnnotationSetRefList", DoNotGenerateAcw=true)]
	public partial class AnnotationSetRefList : global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section.Item {
		/// <summary>
		/// Typed and untyped comparison meet here. An AnnotationSetRefList argument is compared in
		/// Java, while any other object is cast by as to null and sent as a null reference.
		/// </summary>
		public override int CompareTo (global::Java.Lang.Object? o)
		{
			return RawCompareTo (o as global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationSetRefList']/field[@name='annotationSetRefItems']"
		[Register ("annotationSetRefItems")]
		public global::System.Collections.Generic.IList<int>? AnnotationSetRefItems {
			get {
				const string __id = "annotationSetRefItems.[I";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The local reference from the field read is handed to the returned list, which
				// then owns it.
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "annotationSetRefItems.[I";

				// ToLocalJniHandle makes a Java int array from the list, and after SetValue the
				// local reference is deleted in finally, since the field now holds the array.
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

		/// <summary>
		/// Holds the Java class and the cached member ids, and ThresholdClass and JniPeerMembers
		/// below return values from this same table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/AnnotationSetRefList", typeof (AnnotationSetRefList));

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
		/// Binds to a Java object that already exists instead of creating one, and transfer states
		/// who releases javaReference.
		/// </summary>
		protected AnnotationSetRefList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationSetRefList']/constructor[@name='AnnotationSetRefList' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int[]']]"
		[Register (".ctor", "(I[I)V", "")]
		public unsafe AnnotationSetRefList (int off, int[] annotationSetRefItems) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means the Java object exists, so the arguments are not
			// used.
			if (Handle != IntPtr.Zero)
				return;

			// For example, items {12, 40} become a new Java int array of length 2, passed as the
			// second argument of (I[I)V.
			IntPtr native_annotationSetRefItems = JNIEnv.NewArray (annotationSetRefItems);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (off);
				__args [1] = new JniArgumentValue (native_annotationSetRefItems);
				// The object is created for the runtime type from GetType and bound by SetHandle
				// before FinishCreateInstance completes the constructor call.
				var __r = _members.InstanceMethods.StartCreateInstance ("(I[I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I[I)V", this, __args);
			} finally {
				// This copies back, then releases. The Java array's current values overwrite the
				// caller's array, so it reflects what the constructor left there, and then the
				// local reference is freed. A null array skips both steps.
				if (annotationSetRefItems != null) {
					JNIEnv.CopyArray (native_annotationSetRefItems, annotationSetRefItems);
					JNIEnv.DeleteLocalRef (native_annotationSetRefItems);
				}

				global::System.GC.KeepAlive (annotationSetRefItems);
			}
		}

		/// <summary>
		/// Cached delegate for incoming byteCountInDex calls, which stays null until the handler
		/// below first runs.
		/// </summary>
		static Delegate? cb_byteCountInDex;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute of ByteCountInDex, so the runtime can
		/// fetch the delegate when binding Java's native method.
		/// </summary>
		static Delegate GetByteCountInDexHandler ()
		{
			if (cb_byteCountInDex == null)
				cb_byteCountInDex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ByteCountInDex);
			return cb_byteCountInDex;
		}

		static int n_ByteCountInDex (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves native__this with the JNI call, and the lookup gives the
			// managed peer, whose ByteCountInDex may be a subclass override.
			global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ByteCountInDex ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationSetRefList']/method[@name='byteCountInDex' and count(parameter)=0]"
		[Register ("byteCountInDex", "()I", "GetByteCountInDexHandler")]
		public override unsafe int ByteCountInDex ()
		{
			const string __id = "byteCountInDex.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
		}

		static Delegate? cb_compareTo_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_;
#pragma warning disable 0169
		static Delegate GetRawCompareTo_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_Handler ()
		{
			if (cb_compareTo_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_ == null)
				cb_compareTo_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_RawCompareTo_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_);
			return cb_compareTo_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_;
		}

		static int n_RawCompareTo_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
		{
			global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero native_other maps to null, which RawCompareTo then passes on to Java as a
			// zero handle.
			global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList? other = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList> (native_other, JniHandleOwnership.DoNotTransfer);
			return __this.RawCompareTo (other);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='AnnotationSetRefList']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.AnnotationSetRefList']]"
		[Register ("compareTo", "(Lcom/tencent/tinker/android/dex/AnnotationSetRefList;)I", "GetRawCompareTo_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_Handler")]
		public virtual unsafe int RawCompareTo (global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList? other)
		{
			const string __id = "compareTo.(Lcom/tencent/tinker/android/dex/AnnotationSetRefList;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : other.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Holds other's wrapper alive until Java has returned, since only its raw handle
				// was passed.
				global::System.GC.KeepAlive (other);
			}
		}
	}
}

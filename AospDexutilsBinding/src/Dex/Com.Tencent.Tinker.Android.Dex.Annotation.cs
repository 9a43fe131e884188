/*
 * Wraps a Java Annotation so managed code can read and write its encodedAnnotation and visibility
 * fields and call its methods over JNI. Each member looks up its Java counterpart through the
 * static _members table, using an id made of the Java name and its JNI signature. An instance
 * either wraps an existing Java reference through the internal constructor or, through the public
 * one, creates the Java object and binds itself to it. Because the class is sealed, it registers
 * no callbacks for Java to reach managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Annotation']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/Annotation", DoNotGenerateAcw=true)]
	public sealed partial class Annotation : global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section.Item {
		/// <summary>
		/// Bridges untyped comparison to the typed Java compareTo. The as cast turns any argument
		/// that is not an Annotation into null, so comparing with a plain Java.Lang.Object sends
		/// null to Java instead of failing here.
		/// </summary>
		public override int CompareTo (global::Java.Lang.Object? o)
		{
			return RawCompareTo (o as global::Com.Tencent.Tinker.Android.Dex.Annotation);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Annotation']/field[@name='encodedAnnotation']"
		[Register ("encodedAnnotation")]
		public global::Com.Tencent.Tinker.Android.Dex.EncodedValue? EncodedAnnotation {
			get {
				const string __id = "encodedAnnotation.Lcom/tencent/tinker/android/dex/EncodedValue;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the local reference from the field read to the returned
				// wrapper, so this path needs no DeleteLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.EncodedValue> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "encodedAnnotation.Lcom/tencent/tinker/android/dex/EncodedValue;";

				// A fresh local reference carries the value across JNI, and the finally releases
				// it even if SetValue throws.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Annotation']/field[@name='visibility']"
		[Register ("visibility")]
		public sbyte Visibility {
			get {
				// B is a Java byte, which is signed, so it maps to sbyte with a range of -128 to
				// 127.
				const string __id = "visibility.B";

				return _members.InstanceFields.GetSByteValue (__id, this);
			}
			set {
				const string __id = "visibility.B";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared by all instances, it resolves the Java class and each field and method id on
		/// first use and caches them for later calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/Annotation", typeof (Annotation));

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
		/// Wraps a Java object that already exists, and transfer says whether the wrapper takes
		/// over the given reference.
		/// </summary>
		internal Annotation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Annotation']/constructor[@name='Annotation' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='byte'] and parameter[3][@type='com.tencent.tinker.android.dex.EncodedValue']]"
		[Register (".ctor", "(IBLcom/tencent/tinker/android/dex/EncodedValue;)V", "")]
		public unsafe Annotation (int off, sbyte visibility, global::Com.Tencent.Tinker.Android.Dex.EncodedValue? encodedAnnotation) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means this wrapper is already bound to a Java object, so none
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The arguments follow the signature (IBL...EncodedValue;)V: an int offset, a byte
				// visibility and an EncodedValue reference, with null passed as a zero handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (off);
				__args [1] = new JniArgumentValue (visibility);
				__args [2] = new JniArgumentValue ((encodedAnnotation == null) ? IntPtr.Zero : encodedAnnotation.Handle);
				// StartCreateInstance yields the Java object for the runtime type from GetType,
				// SetHandle binds this wrapper to it, and FinishCreateInstance completes the
				// constructor call with the same arguments, so these steps must stay in this
				// order.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IBLcom/tencent/tinker/android/dex/EncodedValue;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IBLcom/tencent/tinker/android/dex/EncodedValue;)V", this, __args);
			} finally {
				// Keeps the EncodedValue wrapper reachable until the JNI calls that used its raw
				// handle have returned.
				global::System.GC.KeepAlive (encodedAnnotation);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Annotation']/method[@name='byteCountInDex' and count(parameter)=0]"
		[Register ("byteCountInDex", "()I", "")]
		public override unsafe int ByteCountInDex ()
		{
			const string __id = "byteCountInDex.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Annotation']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.Annotation']]"
		[Register ("compareTo", "(Lcom/tencent/tinker/android/dex/Annotation;)I", "")]
		public unsafe int RawCompareTo (global::Com.Tencent.Tinker.Android.Dex.Annotation? other)
		{
			const string __id = "compareTo.(Lcom/tencent/tinker/android/dex/Annotation;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null other becomes a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : other.Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (other);
			}
		}

		public unsafe global::Com.Tencent.Tinker.Android.Dex.EncodedValueReader? Reader {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Annotation']/method[@name='getReader' and count(parameter)=0]"
			[Register ("getReader", "()Lcom/tencent/tinker/android/dex/EncodedValueReader;", "")]
			get {
				// Each read calls getReader in Java and wraps the returned reference anew, and
				// nothing is cached here.
				const string __id = "getReader.()Lcom/tencent/tinker/android/dex/EncodedValueReader;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.EncodedValueReader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe int TypeIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Annotation']/method[@name='getTypeIndex' and count(parameter)=0]"
			[Register ("getTypeIndex", "()I", "")]
			get {
				// Read through getTypeIndex on every access rather than stored on the managed
				// side.
				const string __id = "getTypeIndex.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}
	}
}

/*
 * Exposes a Java record of one class's indexes, flags and data offsets to .NET: the object holds a
 * JNI handle and forwards every read, write and call across JNI. Each of the nine int properties
 * reads or writes one Java instance field on every access, so nothing is cached here, and two
 * reads can differ if Java code changes the field between them. The static _members table binds
 * the Java class to this type once and serves field access, method calls and construction.
 * Instances come from the public constructor, which creates a new Java object, or from the
 * internal handle constructor, which wraps an existing one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/ClassDef", DoNotGenerateAcw=true)]
	public sealed class ClassDef : global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section.Item {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']/field[@name='NO_INDEX']"
		[global::Android.Runtime.Register ("NO_INDEX")]
		public const int NoIndex = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']/field[@name='NO_OFFSET']"
		[global::Android.Runtime.Register ("NO_OFFSET")]
		public const int NoOffset = (int) 0;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.ClassDef']]"
		public override int CompareTo (global::Java.Lang.Object o)
		{
			// The as-cast turns null, and any object that is not a ClassDef, into null.
			// RawCompareTo then hands Java a null reference, and the result in that case is
			// decided by the Java compareTo.
			return RawCompareTo (o as global::Com.Tencent.Tinker.Android.Dex.ClassDef);
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']/field[@name='accessFlags']"
		[global::Android.Runtime.Register ("accessFlags")]
		public  int AccessFlags {
			get {
				return _members.InstanceFields.GetInt32Value ("accessFlags.I", this);
			}
			set {
				// Writes straight into the Java object's field, so the change is seen by any Java
				// code holding the same object.
				_members.InstanceFields.SetValue ("accessFlags.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']/field[@name='annotationsOffset']"
		[global::Android.Runtime.Register ("annotationsOffset")]
		public  int AnnotationsOffset {
			get {
				return _members.InstanceFields.GetInt32Value ("annotationsOffset.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("annotationsOffset.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']/field[@name='classDataOffset']"
		[global::Android.Runtime.Register ("classDataOffset")]
		public  int ClassDataOffset {
			get {
				return _members.InstanceFields.GetInt32Value ("classDataOffset.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("classDataOffset.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']/field[@name='interfacesOffset']"
		[global::Android.Runtime.Register ("interfacesOffset")]
		public  int InterfacesOffset {
			get {
				return _members.InstanceFields.GetInt32Value ("interfacesOffset.I", this);
			}
			set {
				// Nothing is checked against NoOffset or any range; whatever int is passed reaches
				// the Java field unchanged.
				_members.InstanceFields.SetValue ("interfacesOffset.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']/field[@name='sourceFileIndex']"
		[global::Android.Runtime.Register ("sourceFileIndex")]
		public  int SourceFileIndex {
			get {
				return _members.InstanceFields.GetInt32Value ("sourceFileIndex.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("sourceFileIndex.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']/field[@name='staticValuesOffset']"
		[global::Android.Runtime.Register ("staticValuesOffset")]
		public  int StaticValuesOffset {
			get {
				return _members.InstanceFields.GetInt32Value ("staticValuesOffset.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("staticValuesOffset.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']/field[@name='supertypeIndex']"
		[global::Android.Runtime.Register ("supertypeIndex")]
		public  int SupertypeIndex {
			get {
				return _members.InstanceFields.GetInt32Value ("supertypeIndex.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("supertypeIndex.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']/field[@name='typeIndex']"
		[global::Android.Runtime.Register ("typeIndex")]
		public  int TypeIndex {
			get {
				return _members.InstanceFields.GetInt32Value ("typeIndex.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("typeIndex.I", this, value);
			}
		}

		/// <summary>
		/// Returns the JNI class reference held by _members, the same handle that ThresholdClass
		/// returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets the Java.Lang.Object base find this type's field and method tables.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the Java class bound in _members to the base Java.Lang.Object machinery.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Pairs with ThresholdClass and reports the managed type registered alongside that
			// Java class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Created once per type. The string is the JNI slash-separated class name, and every
		/// property, constructor and method here resolves its Java member through this table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/tinker/android/dex/ClassDef", typeof (global::Com.Tencent.Tinker.Android.Dex.ClassDef));

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether this wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		internal ClassDef (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']/constructor[@name='ClassDef' and count(parameter)=9 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int']]"
		[Register (".ctor", "(IIIIIIIII)V", "")]
		public unsafe ClassDef (int off, int typeIndex, int accessFlags, int supertypeIndex, int interfacesOffset, int sourceFileIndex, int annotationsOffset, int classDataOffset, int staticValuesOffset) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the base constructor has attached a Java instance,
			// so returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The nine arguments follow the JNI signature (IIIIIIIII)V, which is nine ints and a
			// void return. All of them share the type int, so swapping two lines would pass a
			// value into the wrong Java parameter without any error.
			JniArgumentValue* __args = stackalloc JniArgumentValue [9];
			__args [0] = new JniArgumentValue (off);
			__args [1] = new JniArgumentValue (typeIndex);
			__args [2] = new JniArgumentValue (accessFlags);
			__args [3] = new JniArgumentValue (supertypeIndex);
			__args [4] = new JniArgumentValue (interfacesOffset);
			__args [5] = new JniArgumentValue (sourceFileIndex);
			__args [6] = new JniArgumentValue (annotationsOffset);
			__args [7] = new JniArgumentValue (classDataOffset);
			__args [8] = new JniArgumentValue (staticValuesOffset);
			// Creation is split into a start and a finish step so that SetHandle can bind the new
			// Java object to this wrapper before FinishCreateInstance completes construction.
			var __r = _members.InstanceMethods.StartCreateInstance ("(IIIIIIIII)V", GetType (), __args);
			// TransferLocalRef gives ownership of the local reference to this wrapper, so the
			// reference must not be deleted here.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IIIIIIIII)V", this, __args);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']/method[@name='byteCountInDex' and count(parameter)=0]"
		[Register ("byteCountInDex", "()I", "")]
		public override unsafe int ByteCountInDex ()
		{
			// The byte count comes entirely from the Java object; no part of it is computed in C#.
			return _members.InstanceMethods.InvokeAbstractInt32Method ("byteCountInDex.()I", this, null);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassDef']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.ClassDef']]"
		[Register ("compareTo", "(Lcom/tencent/tinker/android/dex/ClassDef;)I", "")]
		public unsafe int RawCompareTo (global::Com.Tencent.Tinker.Android.Dex.ClassDef? other)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null other is sent as a null Java reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue (other == null ? IntPtr.Zero : other.Handle);
				return _members.InstanceMethods.InvokeAbstractInt32Method ("compareTo.(Lcom/tencent/tinker/android/dex/ClassDef;)I", this, __args);
			} finally {
				// Keeps the other wrapper reachable until the JNI call returns, so a finalizer
				// cannot release its Java reference while the handle is still in use.
				GC.KeepAlive (other);
			}
		}

	}
}

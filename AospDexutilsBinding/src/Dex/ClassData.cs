/*
 * Wraps Java ClassData, a concrete table-of-contents item, and forwards both of its operations
 * across JNI. ByteCountInDex and RawCompareTo each invoke the Java method of the same name through
 * the static _members table. CompareTo adapts the untyped comparison entry point declared by Item
 * to the typed Java compareTo. The wrapper keeps no state beyond the Java reference it holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassData']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/ClassData", DoNotGenerateAcw=true)]
	public sealed class ClassData : global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section.Item {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassData']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.ClassData']]"
		public override int CompareTo (global::Java.Lang.Object? o)
		{
			// The as cast turns any argument that is not a ClassData into null before the call,
			// and null stays null. For example, passing a FieldId sends a null reference to Java
			// compareTo instead of throwing InvalidCastException.
			return RawCompareTo (o as global::Com.Tencent.Tinker.Android.Dex.ClassData);
		}

		internal static IntPtr class_ref {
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

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/ClassData", typeof (global::Com.Tencent.Tinker.Android.Dex.ClassData));

		internal ClassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassData']/method[@name='byteCountInDex' and count(parameter)=0]"
		[Register ("byteCountInDex", "()I", "")]
		public override unsafe int ByteCountInDex ()
		{
			return _members.InstanceMethods.InvokeAbstractInt32Method ("byteCountInDex.()I", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='ClassData']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.ClassData']]"
		[Register ("compareTo", "(Lcom/tencent/tinker/android/dex/ClassData;)I", "")]
		public unsafe int RawCompareTo (global::Com.Tencent.Tinker.Android.Dex.ClassData? other)
		{
			try {
				// One stack slot holds the single argument, matching the one ClassData parameter
				// named in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null other becomes IntPtr.Zero, which JNI delivers as a Java null.
				__args [0] = new JniArgumentValue (other == null ? IntPtr.Zero : other.Handle);
				return _members.InstanceMethods.InvokeAbstractInt32Method ("compareTo.(Lcom/tencent/tinker/android/dex/ClassData;)I", this, __args);
			} finally {
				// Keeps other reachable until the Java call has returned, so its handle is not
				// collected while Java still uses it.
				GC.KeepAlive (other);
			}
		}
	}
}

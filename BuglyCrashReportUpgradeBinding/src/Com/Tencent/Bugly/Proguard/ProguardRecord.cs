/*
 * Wraps a Java object of the class registered as "com/tencent/bugly/proguard/ka", exposing four of
 * its string fields as properties and forwarding three Write overloads to the Java method "a".
 * Every field, method and class lookup goes through the shared static _members table, which
 * resolves each member by its JNI name and signature. Property getters turn the returned Java
 * string reference into a managed string, and setters build a temporary Java string, store it in
 * the field, then release that temporary. Objects come into being either by wrapping an existing
 * Java reference or by creating a new Java instance through the parameterless constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Proguard
{
	//Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='ka']"
	[global::Android.Runtime.Register ("com/tencent/bugly/proguard/ka", DoNotGenerateAcw=true)]
	public sealed class ProguardRecord : global::Com.Tencent.Bugly.Proguard.BaseRecord, global::Java.Lang.ICloneable {
		//Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='ka']/field[@name='b']"
		[Register ("b")]
		public string FirstText {
			// Reads field "b" by name and signature; TransferLocalRef hands the local reference to
			// GetString, which frees it once the managed string is built, so repeated reads do not
			// pile up local references.
			get {
				const string __id = "b.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "b.Ljava/lang/String;";

				// NewString returns a local reference that the field store does not consume; the
				// finally block deletes it after SetValue, even if SetValue throws.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniObjectReference native__value = new JniObjectReference (native_value);
				_members.InstanceFields.SetValue (__id, this, native__value);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		//Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='ka']/field[@name='c']"
		[Register ("c")]
		public string SecondText {
			// Same read pattern as FirstText, applied to field "c".
			get {
				const string __id = "c.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "c.Ljava/lang/String;";

				// Same create, store and release sequence as the FirstText setter, targeting field
				// "c".
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniObjectReference native__value = new JniObjectReference (native_value);
				_members.InstanceFields.SetValue (__id, this, native__value);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		//Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='ka']/field[@name='d']"
		[Register ("d")]
		public string ThirdText {
			get {
				const string __id = "d.Ljava/lang/String;";

				// Same read pattern, applied to field "d".
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "d.Ljava/lang/String;";

				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniObjectReference native__value = new JniObjectReference (native_value);
				_members.InstanceFields.SetValue (__id, this, native__value);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		//Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='ka']/field[@name='e']"
		[Register ("e")]
		public string FourthText {
			get {
				const string __id = "e.Ljava/lang/String;";

				// Same read pattern, applied to field "e".
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "e.Ljava/lang/String;";

				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniObjectReference native__value = new JniObjectReference (native_value);
				_members.InstanceFields.SetValue (__id, this, native__value);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The `new` modifier hides the base class's class_ref, so code in this type gets the JNI
		/// class handle for this class rather than for BaseRecord.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Threshold class and type are taken from the same _members table, keeping them
			// consistent with JniPeerMembers.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer decides whether this wrapper takes over
		/// the passed reference.
		/// </summary>
		internal ProguardRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		//Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='ka']/constructor[@name='ka' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ProguardRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the peer was already bound during base construction, so
			// creating another Java object here would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than typeof(ProguardRecord) lets creation account for the
			// runtime type of the managed object.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be bound before FinishCreateInstance runs, because that step invokes
			// the Java constructor on this instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Static and readonly, so all instances share one lookup table for the JNI class name; it
		/// caches each member ID after first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/proguard/ka", typeof (ProguardRecord));
		//Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='ka']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.tencent.bugly.proguard.k']]"
		[Register ("a", "(Lcom/tencent/bugly/proguard/k;)V", "")]
		public override unsafe void Write (global::Com.Tencent.Bugly.Proguard.AbstractProcessor p0)
		{
			const string __id = "a.(Lcom/tencent/bugly/proguard/k;)V";
			try {
				var __a = stackalloc JniArgumentValue [1];
				// A null argument is sent as IntPtr.Zero, which Java receives as null.
				__a [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Dispatches through the Java virtual method "a" with this object as receiver, so
				// any Java override of that method is what runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __a);
			} finally {
				// Keeps p0 from being collected, and its handle from being released, until the
				// Java call has returned.
				GC.KeepAlive (p0);
			}
		}
		//Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='ka']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.tencent.bugly.proguard.l']]"
		[Register ("a", "(Lcom/tencent/bugly/proguard/l;)V", "")]
		public override unsafe void Write (global::Com.Tencent.Bugly.Proguard.Frame p0)
		{
			const string __id = "a.(Lcom/tencent/bugly/proguard/l;)V";
			try {
				var __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same call shape as the AbstractProcessor overload; only the JNI signature string
				// differs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __a);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		//Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='ka']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.lang.StringBuilder'] and parameter[2][@type='int']]"
		[Register ("a", "(Ljava/lang/StringBuilder;I)V", "")]
		public override unsafe void Write (global::Java.Lang.StringBuilder p0, int p1)
		{
			const string __id = "a.(Ljava/lang/StringBuilder;I)V";
			try {
				var __a = stackalloc JniArgumentValue [2];
				__a [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int is passed by value, so only p0 needs GC.KeepAlive in the finally block.
				__a [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __a);
			} finally {
				GC.KeepAlive (p0);
			}
		}
	}
}

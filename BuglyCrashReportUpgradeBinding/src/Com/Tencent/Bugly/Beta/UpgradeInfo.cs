/*
 * Presents the fields of a Java upgrade-information object as public .NET properties; each get or
 * set reads or writes one Java instance field over JNI, so nothing is cached on the managed side.
 * String fields cross as .NET strings and numbers as int (descriptor I) or long (descriptor J).
 * The public constructor builds the Java object from a StrategyInfo, while the protected one wraps
 * an existing Java object. Every field ID is resolved through the static _members table by name
 * and descriptor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/UpgradeInfo", DoNotGenerateAcw=true)]
	public class UpgradeInfo : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='apkMd5']"
		[Register ("apkMd5")]
		public string? ApkMd5 {
			// GetString turns the Java string into a .NET string and, with TransferLocalRef,
			// releases the local reference from GetObjectValue; the result is a copy that does not
			// follow later changes to the Java field.
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("apkMd5.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// NewString makes a Java string holding a copy of value under a local reference;
				// once SetValue has stored it, the finally block deletes that reference, leaving
				// the field's own reference as the only one.
				nint native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("apkMd5.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='apkUrl']"
		[Register ("apkUrl")]
		public string? ApkUrl {
			get {
				// Same string pattern as ApkMd5, keyed on "apkUrl.Ljava/lang/String;", meaning
				// field apkUrl of type java.lang.String.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("apkUrl.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("apkUrl.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='fileSize']"
		[Register ("fileSize")]
		public long FileSize {
			get {
				// Long field (descriptor J), read and written as a 64-bit value with no reference
				// handling.
				return _members.InstanceFields.GetInt64Value ("fileSize.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("fileSize.J", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='id']"
		[Register ("id")]
		public string? Id {
			get {
				// Field IDs are looked up on first use and then cached in _members, so a key whose
				// name or descriptor does not match the Java class fails only when the property is
				// first accessed.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("id.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("id.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='imageUrl']"
		[Register ("imageUrl")]
		public string? ImageUrl {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("imageUrl.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("imageUrl.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='newFeature']"
		[Register ("newFeature")]
		public string? NewFeature {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("newFeature.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("newFeature.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='popInterval']"
		[Register ("popInterval")]
		public long PopInterval {
			get {
				// Another long field (J); the value is returned exactly as the Java field holds
				// it, without unit conversion.
				return _members.InstanceFields.GetInt64Value ("popInterval.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("popInterval.J", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='popTimes']"
		[Register ("popTimes")]
		public int PopTimes {
			get {
				// Int field (I), copied by value.
				return _members.InstanceFields.GetInt32Value ("popTimes.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("popTimes.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='publishTime']"
		[Register ("publishTime")]
		public long PublishTime {
			get {
				return _members.InstanceFields.GetInt64Value ("publishTime.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("publishTime.J", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='publishType']"
		[Register ("publishType")]
		public int PublishType {
			get {
				// Int field read and written as a plain int; this property gives its values no
				// meaning.
				return _members.InstanceFields.GetInt32Value ("publishType.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("publishType.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='title']"
		[Register ("title")]
		public string? Title {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("title.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("title.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='updateType']"
		[Register ("updateType")]
		public int UpdateType {
			get {
				return _members.InstanceFields.GetInt32Value ("updateType.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("updateType.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='upgradeType']"
		[Register ("upgradeType")]
		public int UpgradeType {
			get {
				return _members.InstanceFields.GetInt32Value ("upgradeType.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("upgradeType.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='versionCode']"
		[Register ("versionCode")]
		public int VersionCode {
			get {
				return _members.InstanceFields.GetInt32Value ("versionCode.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("versionCode.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/field[@name='versionName']"
		[Register ("versionName")]
		public string? VersionName {
			get {
				// Same string pattern; a Java string is copied on every get, so repeated reads
				// allocate a new .NET string each time.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("versionName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("versionName.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Lookup table tying this wrapper to its Java class; every property key and the
		/// constructor signature are resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/UpgradeInfo", typeof (UpgradeInfo));

		/// <summary>
		/// Raw handle of the Java class object, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Reports UpgradeInfo as the declaring managed type, which the runtime compares with a
		/// subclass's type when choosing how to dispatch calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper owns the passed
		/// reference.
		/// </summary>
		protected UpgradeInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.beta']/class[@name='UpgradeInfo']/constructor[@name='UpgradeInfo' and count(parameter)=1 and parameter[1][@type='com.tencent.bugly.proguard.B']]"
		[Register (".ctor", "(Lcom/tencent/bugly/proguard/B;)V", "")]
		public unsafe UpgradeInfo (global::Com.Tencent.Bugly.Proguard.StrategyInfo? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// p0 goes in as its raw handle, or as a null reference when p0 is null; the object
				// passed must be an instance of the Java parameter class named in the constructor
				// signature.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance and FinishCreateInstance take the same signature and
				// arguments; SetHandle between them binds the new Java object to this wrapper
				// before the Java constructor body runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/bugly/proguard/B;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/bugly/proguard/B;)V", this, __args);
			} finally {
				// Keeps p0 alive until the Java constructor has returned, because __args holds
				// only its raw handle.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}

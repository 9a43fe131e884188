/*
 * Wraps a Java class and its two nested Java classes, Req and Resp, so managed code can create
 * them, read and write their public Java fields and call their Java methods through JNI. Each type
 * keeps one static JniPeerMembers table built from its JNI class name, and every property and
 * method finds its Java member through that table by a "name.signature" string. Constructors
 * create the Java object and attach its handle before anything else touches the instance. Req
 * carries UserName, Path, MiniprogramType and ExtData and hands a Bundle to the Java toBundle
 * method. Resp is filled either by its Bundle constructor or by FromBundle and exposes ExtMsg.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Modelbiz
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram']"
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/WXLaunchMiniProgram", DoNotGenerateAcw=true)]
	public class WXLaunchMiniProgram : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI class handle of the Java peer, taken from _members; the new modifier hides the
		/// base class_ref so code in this type resolves this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own table makes the base Java.Lang.Object machinery look up
		/// members on this Java class instead of the base one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the base class, which compares them with the runtime type of an instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells whether this wrapper takes over
		/// the reference passed in or leaves it with the caller.
		/// </summary>
		protected WXLaunchMiniProgram (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type and shared by all instances; it pairs the JNI class name with the
		/// managed type and serves the member lookups done by the string keys below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/WXLaunchMiniProgram", typeof (WXLaunchMiniProgram));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram']/constructor[@name='WXLaunchMiniProgram' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WXLaunchMiniProgram () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves a zero handle, so a nonzero one here means a peer is already
			// attached and a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object for the no-argument signature; passing GetType() lets a
			// managed subclass get its own Java class, and TransferLocalRef makes SetHandle take
			// over the returned local reference.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null).Handle,
				global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Must follow SetHandle, because it is handed this instance, which has to hold the new
			// handle already.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']"
		[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/WXLaunchMiniProgram$Req", DoNotGenerateAcw=true)]
		public sealed class Req : global::Com.Tencent.MM.Opensdk.Modelbase.BaseReq {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/field[@name='MINIPROGRAM_TYPE_PREVIEW']"
			[Register ("MINIPROGRAM_TYPE_PREVIEW")]
			public const int MiniprogramTypePreview = (int) 2;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/field[@name='MINIPROGRAM_TYPE_TEST']"
			[Register ("MINIPROGRAM_TYPE_TEST")]
			public const int MiniprogramTypeTest = (int) 1;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/field[@name='MINIPTOGRAM_TYPE_RELEASE']"
			[Register ("MINIPTOGRAM_TYPE_RELEASE")]
			public const int MiniptogramTypeRelease = (int) 0;

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Attaches this wrapper to a Java Req that already exists instead of creating a new
			/// one.
			/// </summary>
			internal Req (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Separate from the outer class's table: the nested Java class has its own JNI name
			/// with a '$' separator, so its fields and methods are looked up there.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/WXLaunchMiniProgram$Req", typeof (WXLaunchMiniProgram.Req));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/method[@name='getType' and count(parameter)=0]"
			public override unsafe int Type {
				[global::Android.Runtime.Register ("getType", "()I", "")]
				get {
					// Nonvirtual call, so the value comes from this Java class's getType even if a
					// Java subclass overrides it.
					return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getType.()I", this, null);
				}
			}
			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/field[@name='extData']"
			[Register ("extData")]
			public string ExtData {
				get {
					// GetObjectValue yields a local reference to the Java string; GetString copies
					// it into a managed string and, with TransferLocalRef, deletes that local
					// reference afterwards.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("extData.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Makes a new Java string from value as a local reference; once stored, the
					// field keeps its own reference to it.
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("extData.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						// Runs even when SetValue throws, so each setter call releases the local
						// reference it created instead of letting them pile up.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/field[@name='miniprogramType']"
			[Register ("miniprogramType")]
			public int MiniprogramType {
				get {
					// Reads the raw int field; nothing here checks that it is one of the three
					// type constants 0, 1 or 2.
					return _members.InstanceFields.GetInt32Value ("miniprogramType.I", this);
				}
				set {
					// Writes straight into the Java field; any int is accepted at this point.
					_members.InstanceFields.SetValue ("miniprogramType.I", this, value);
				}
			}
			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/field[@name='path']"
			[Register ("path")]
			public string Path {
				get {
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("path.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("path.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/field[@name='userName']"
			[Register ("userName")]
			public string UserName {
				get {
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("userName.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("userName.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/constructor[@name='WXLaunchMiniProgram.Req' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Req () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// Same two steps as the outer constructor: the handle is set first, then
				// FinishCreateInstance is called with this.
				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null).Handle,
					JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			[Register ("checkArgs", "()Z", "")]
			public override sealed unsafe bool CheckArgs ()
			{
				const string __id = "checkArgs.()Z";
				// The result is whatever the Java checkArgs returns for the current field values;
				// nothing is checked on the managed side.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}

			[Register ("toBundle", "(Landroid/os/Bundle;)V", "")]
			public override sealed unsafe void ToBundle (global::Android.OS.Bundle p0)
			{
				const string __id = "toBundle.(Landroid/os/Bundle;)V";
				// One argument slot on the stack, so the call makes no managed allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null bundle becomes a zero handle, that is Java null, instead of failing here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				// Keeps p0 reachable until the JNI call returns, so a collection cannot release
				// the bundle's handle while Java is still using it.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Resp']"
		[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/WXLaunchMiniProgram$Resp", DoNotGenerateAcw=true)]
		public sealed class Resp : global::Com.Tencent.MM.Opensdk.Modelbase.BaseResp {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Resp']/field[@name='extMsg']"
			[Register ("extMsg")]
			public string ExtMsg {
				get {
					// Same read path as the Req strings: the local reference from the field read
					// is freed by GetString after the copy.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("extMsg.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The new Java string is a local reference that the finally block below
					// deletes once the field holds its own reference.
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("extMsg.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java Resp that already exists; the transfer value decides who owns
			/// javaReference.
			/// </summary>
			internal Resp (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/WXLaunchMiniProgram$Resp", typeof (WXLaunchMiniProgram.Resp));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Resp']/method[@name='getType' and count(parameter)=0]"
			public override unsafe int Type {
				[global::Android.Runtime.Register ("getType", "()I", "")]
				get {
					// The int comes from the Java getType of this class, called nonvirtually.
					return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getType.()I", this, null);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Resp']/constructor[@name='WXLaunchMiniProgram.Resp' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Resp () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null).Handle,
					JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Resp']/constructor[@name='WXLaunchMiniProgram.Resp' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
			[global::Android.Runtime.Register (".ctor", "(Landroid/os/Bundle;)V", "")]
			public unsafe Resp (global::Android.OS.Bundle p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// The bundle handle goes into a single stack slot; a null p0 sends Java null to
				// the constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Both creation steps get the same argument array, and the signature string
				// selects the Java constructor that takes a Bundle.
				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("(Landroid/os/Bundle;)V", this.GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Bundle;)V", this, __args);
				// Holds p0 alive across both creation calls that use its handle.
				global::System.GC.KeepAlive (p0);
			}

			[Register ("checkArgs", "()Z", "")]
			public override sealed unsafe bool CheckArgs ()
			{
				const string __id = "checkArgs.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}

			[Register ("fromBundle", "(Landroid/os/Bundle;)V", "")]
			public override sealed unsafe void FromBundle (global::Android.OS.Bundle p0)
			{
				const string __id = "fromBundle.(Landroid/os/Bundle;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Runs Java fromBundle on this existing object with the given bundle; no new Resp
				// is created.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				global::System.GC.KeepAlive (p0);
			}

			[Register ("toBundle", "(Landroid/os/Bundle;)V", "")]
			public override sealed unsafe void ToBundle (global::Android.OS.Bundle p0)
			{
				const string __id = "toBundle.(Landroid/os/Bundle;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same calling pattern as FromBundle, but aimed at Java toBundle with the Bundle
				// as its only argument.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				global::System.GC.KeepAlive (p0);
			}
		}
		
	}
}

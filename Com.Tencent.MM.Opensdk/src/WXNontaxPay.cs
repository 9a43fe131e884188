/*
 * Binds a Java class and its nested Req and Resp classes so managed code can build and inspect
 * them over JNI. Req exposes one string field, Url, and Resp one string field, WxOrderId. Each
 * nested type forwards CheckArgs, FromBundle and ToBundle straight to the Java methods of those
 * names. Every type owns a static JniPeerMembers table keyed by its JNI class name, and all field
 * and method lookups go through it by "name.signature" strings. Constructors create the Java
 * object and attach its handle before any member is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Modelbiz
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXNontaxPay']"
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/WXNontaxPay", DoNotGenerateAcw=true)]
	public class WXNontaxPay : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle of the Java peer, read from _members; new hides the inherited
		/// class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's table, so inherited lookups resolve against this Java
		/// class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the passed reference now belongs to
		/// this wrapper.
		/// </summary>
		protected WXNontaxPay (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per type, shared by every instance, linking the JNI class name to the managed
		/// type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/WXNontaxPay", typeof (WXNontaxPay));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXNontaxPay']/constructor[@name='WXNontaxPay' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WXNontaxPay () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the peer is already attached, so no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed so a managed subclass gets its own Java class; TransferLocalRef
			// lets SetHandle take over the returned local reference.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null).Handle,
				global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Called only after SetHandle, since it is given this instance and needs the new
			// handle in place.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXNontaxPay.Req']"
		[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/WXNontaxPay$Req", DoNotGenerateAcw=true)]
		public sealed class Req : global::Com.Tencent.MM.Opensdk.Modelbase.BaseReq {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXNontaxPay.Req']/field[@name='url']"
			[Register ("url")]
			public string Url {
				get {
					// The local reference from the field read is released by GetString once the
					// text has been copied into a managed string.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("url.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
				set {
					// New Java string as a local reference; the Java field keeps its own reference
					// after SetValue.
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("url.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						// In a finally block so the local reference is deleted whether or not
						// SetValue throws.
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
			/// Attaches to a Java Req that already exists rather than creating one.
			/// </summary>
			internal Req (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The nested Java class is named with '$', so it needs its own table apart from the
			/// outer class's.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/WXNontaxPay$Req", typeof (WXNontaxPay.Req));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXNontaxPay.Req']/method[@name='getType' and count(parameter)=0]"
			public override unsafe int Type {
				[global::Android.Runtime.Register ("getType", "()I", "")]
				get {
					// Nonvirtual call into this Java class's getType.
					return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getType.()I", this, null);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXNontaxPay.Req']/constructor[@name='WXNontaxPay.Req' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Req () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a handle is already attached; otherwise the handle is set
				// before FinishCreateInstance runs.
				if (Handle != IntPtr.Zero)
					return;

				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null).Handle,
					JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			[Register ("checkArgs", "()Z", "")]
			public override sealed unsafe bool CheckArgs ()
			{
				const string __id = "checkArgs.()Z";
				// Validation happens entirely in Java checkArgs; the managed side only passes the
				// boolean back.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}

			[Register ("fromBundle", "(Landroid/os/Bundle;)V", "")]
			public override sealed unsafe void FromBundle (global::Android.OS.Bundle p0)
			{
				const string __id = "fromBundle.(Landroid/os/Bundle;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null bundle is sent as a zero handle, Java null, in the single stack slot.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				// Keeps the bundle alive until Java has finished with its handle.
				global::System.GC.KeepAlive (p0);
			}

			[Register ("toBundle", "(Landroid/os/Bundle;)V", "")]
			public override sealed unsafe void ToBundle (global::Android.OS.Bundle p0)
			{
				const string __id = "toBundle.(Landroid/os/Bundle;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same single-argument pattern as FromBundle, but calling Java toBundle.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXNontaxPay.Resp']"
		[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/WXNontaxPay$Resp", DoNotGenerateAcw=true)]
		public sealed class Resp : global::Com.Tencent.MM.Opensdk.Modelbase.BaseResp {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXNontaxPay.Resp']/field[@name='wxOrderId']"
			[Register ("wxOrderId")]
			public string WxOrderId {
				get {
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("wxOrderId.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Local Java string reference that the finally block below frees once the
					// field holds its own reference.
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("wxOrderId.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						// Runs on success and on failure, so no local reference is left behind.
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
			/// Wraps a Java Resp that already exists; ownership of javaReference follows transfer.
			/// </summary>
			internal Resp (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/WXNontaxPay$Resp", typeof (WXNontaxPay.Resp));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXNontaxPay.Resp']/method[@name='getType' and count(parameter)=0]"
			public override unsafe int Type {
				[global::Android.Runtime.Register ("getType", "()I", "")]
				get {
					// The type value comes from Java getType, called nonvirtually.
					return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getType.()I", this, null);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXNontaxPay.Resp']/constructor[@name='WXNontaxPay.Resp' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Resp () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As in the other constructors: return early if a peer exists, else create, set
				// the handle, then finish.
				if (Handle != IntPtr.Zero)
					return;

				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null).Handle,
					JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			[Register ("checkArgs", "()Z", "")]
			public override sealed unsafe bool CheckArgs ()
			{
				const string __id = "checkArgs.()Z";
				// Returns the Java checkArgs result for the current field values unchanged.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}

			[Register ("fromBundle", "(Landroid/os/Bundle;)V", "")]
			public override sealed unsafe void FromBundle (global::Android.OS.Bundle p0)
			{
				const string __id = "fromBundle.(Landroid/os/Bundle;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Java fromBundle runs on this existing object; it does not build a new Resp.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				global::System.GC.KeepAlive (p0);
			}

			[Register ("toBundle", "(Landroid/os/Bundle;)V", "")]
			public override sealed unsafe void ToBundle (global::Android.OS.Bundle p0)
			{
				const string __id = "toBundle.(Landroid/os/Bundle;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// GC.KeepAlive below keeps p0 from being collected while this call uses its
				// handle.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				global::System.GC.KeepAlive (p0);
			}
		}
		
	}
}

/*
 * Binds a Java class and its nested request class to managed types so C# code can create those
 * Java objects and call their methods. Each type keeps a static table of peer members, keyed by
 * its JNI class name, that every lookup goes through. Constructors create the Java object in three
 * steps: StartCreateInstance, SetHandle, then FinishCreateInstance. Members invoke Java virtual
 * methods by "name.signature" ids. For calls from Java into managed overrides, each Register
 * attribute names a handler getter that builds and caches a delegate, whose n_ function finds the
 * managed peer and calls the managed member.
 */
using System;

namespace Com.Tencent.MM.Opensdk.Modelbiz {
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/OpenRankList", DoNotGenerateAcw=true)]
	public class OpenRankList : global::Java.Lang.Object {
		/// <summary>
		/// Static, so it is shared by all instances; class_ref, ThresholdClass and ThresholdType
		/// all read the Java class handle or managed type from it.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/OpenRankList", typeof (OpenRankList));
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
		/// Used to wrap an existing Java reference; transfer says whether this wrapper takes
		/// ownership of that reference.
		/// </summary>
		protected OpenRankList (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OpenRankList ()
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, so returning here avoids
			// creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// The array has length zero because the "()V" constructor takes no arguments.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), __args);
			// TransferLocalRef hands the local reference returned by StartCreateInstance over to
			// this wrapper.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='OpenRankList.Req']"
		[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/OpenRankList$Req", DoNotGenerateAcw=true)]
		public class Req : global::Com.Tencent.MM.Opensdk.Modelbase.BaseReq {
			/// <summary>
			/// A separate table for the nested "$Req" Java class; it hides the outer class's field
			/// of the same name.
			/// </summary>
			private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/OpenRankList$Req", typeof (Req));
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

			protected Req (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Req ()
				: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			}

			static Delegate cb_getType;
			static Delegate GetGetTypeHandler ()
			{
				// The delegate is built on the first request and reused after that.
				if (cb_getType == null)
					cb_getType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_I (n_GetType));
				return cb_getType;
			}

			static int n_GetType (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer: the native this is only borrowed from the Java caller, so the
				// wrapper lookup does not own it.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelbiz.OpenRankList.Req> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return __this.Type;
			}

			public override unsafe int Type {
				[global::Android.Runtime.Register ("getType", "()I", "GetGetTypeHandler")]
				get {
					const string __id = "getType.()I";

					try {
						// Dispatch is virtual on the Java side, so any Java override of getType
						// runs; null passes no arguments.
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate cb_checkArgs;
			static Delegate GetCheckArgsHandler ()
			{
				if (cb_checkArgs == null)
					cb_checkArgs = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_CheckArgs));
				return cb_checkArgs;
			}

			static bool n_CheckArgs (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelbiz.OpenRankList.Req> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return __this.CheckArgs ();
			}

			[global::Android.Runtime.Register ("checkArgs", "()Z", "GetCheckArgsHandler")]
			public override unsafe bool CheckArgs ()
			{
				const string __id = "checkArgs.()Z";

				try {
					// The Java checkArgs result comes back as a managed bool.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

		}
	}
}

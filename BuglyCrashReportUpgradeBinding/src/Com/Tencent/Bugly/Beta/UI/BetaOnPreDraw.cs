/*
 * Wraps the Java class com/tencent/bugly/beta/ui/BetaOnPreDraw, which implements Android's
 * ViewTreeObserver.IOnPreDrawListener, so it can be registered as a pre-draw listener from managed
 * code. The three TYPE_* constants mirror Java int fields. The constructor passes an int and a
 * variable list of objects to Java. OnPreDraw forwards to Java, while GetOnPreDrawHandler and
 * n_OnPreDraw route Java's callback into any managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaOnPreDraw']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/BetaOnPreDraw", DoNotGenerateAcw=true)]
	public class BetaOnPreDraw : global::Java.Lang.Object, global::Android.Views.ViewTreeObserver.IOnPreDrawListener {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaOnPreDraw']/field[@name='TYPE_BASE_BTN']"
		[Register ("TYPE_BASE_BTN")]
		public const int TypeBaseBtn = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaOnPreDraw']/field[@name='TYPE_CONTENT_SCROLL']"
		[Register ("TYPE_CONTENT_SCROLL")]
		public const int TypeContentScroll = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaOnPreDraw']/field[@name='TYPE_UPGRADE_TITLE']"
		[Register ("TYPE_UPGRADE_TITLE")]
		public const int TypeUpgradeTitle = (int) 1;

		/// <summary>
		/// Caches the Java class along with the constructor and onPreDraw IDs used by this wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/ui/BetaOnPreDraw", typeof (BetaOnPreDraw));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming rule violation because this is a JNI type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming rule violation because this is a JNI type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming rule violation because this is a JNI type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java listener instance.
		/// </summary>
		protected BetaOnPreDraw (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaOnPreDraw']/constructor[@name='BetaOnPreDraw' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Object...']]"
		[Register (".ctor", "(I[Ljava/lang/Object;)V", "")]
		public unsafe BetaOnPreDraw (int p0, params global::Java.Lang.Object[] p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns without building a second Java object when Java already created this one and
			// attached the peer.
			if (Handle != IntPtr.Zero)
				return;

			// Copies p1 into a new Java Object[]. Because of params, a call such as new
			// BetaOnPreDraw(TypeBaseBtn, a, b) arrives with p0 = 2 and a two-element array.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				// Packs the int and the array handle in the order of the signature
				// "(I[Ljava/lang/Object;)V".
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __r = _members.InstanceMethods.StartCreateInstance ("(I[Ljava/lang/Object;)V", ((object) this).GetType (), __args);
				// Registers the peer before FinishCreateInstance, so Java callbacks made during
				// construction can find this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I[Ljava/lang/Object;)V", this, __args);
			} finally {
				// Copies back into p1 any elements the Java constructor stored into the array,
				// then releases the array's local reference; both steps are skipped when p1 is
				// null.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}

				// Keeps p1 reachable until the finally block has finished with it.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the callback for onPreDraw in a static so Java's function pointer stays valid.
		/// </summary>
		static Delegate cb_onPreDraw;
#pragma warning disable 0169
		/// <summary>
		/// Used when a managed subclass overrides OnPreDraw; the delegate is made on the first call
		/// only.
		/// </summary>
		static Delegate GetOnPreDrawHandler ()
		{
			if (cb_onPreDraw == null)
				cb_onPreDraw = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OnPreDraw);
			return cb_onPreDraw;
		}

		static bool n_OnPreDraw (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java listener and returns its virtual OnPreDraw
			// result to Java.
			global::Com.Tencent.Bugly.Beta.UI.BetaOnPreDraw __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BetaOnPreDraw> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnPreDraw ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaOnPreDraw']/method[@name='onPreDraw' and count(parameter)=0]"
		[Register ("onPreDraw", "()Z", "GetOnPreDrawHandler")]
		public virtual unsafe bool OnPreDraw ()
		{
			// Calls Java onPreDraw() and returns its boolean unchanged. ViewTreeObserver calls
			// this before drawing: true lets the frame draw, false cancels it.
			const string __id = "onPreDraw.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

	}
}

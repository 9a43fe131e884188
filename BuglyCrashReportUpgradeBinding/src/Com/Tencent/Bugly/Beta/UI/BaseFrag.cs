/*
 * Wraps the Java fragment class com/tencent/bugly/beta/ui/BaseFrag so managed code can use it as
 * an AndroidX Fragment. It also lets managed subclasses take part in its Java calls. Every member
 * works through the static _members cache, which resolves Java field and method IDs from
 * "name.signature" keys. Outgoing calls (IsShowing, Close, OnKeyDown) invoke Java through that
 * cache. Incoming calls from Java go through a Get*Handler method, which builds and caches a
 * delegate, and an n_* method, which finds the managed peer and calls the virtual member so an
 * override answers. Because BaseFrag is abstract, BaseFragInvoker supplies the concrete wrapper
 * for Java objects that have no managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseFrag']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/BaseFrag", DoNotGenerateAcw=true)]
	public abstract class BaseFrag : global::AndroidX.Fragment.App.Fragment {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseFrag']/field[@name='mIsShowing']"
		[Register ("mIsShowing")]
		protected bool MIsShowing {
			// Reads the Java field mIsShowing through JNI on every access and writes it the same
			// way, with nothing cached on the managed side, so each side sees the other's changes
			// at once. The key is the field name plus its JNI type code Z (boolean), and it must
			// match the Java field exactly or the lookup fails at run time.
			get {
				return _members.InstanceFields.GetBooleanValue ("mIsShowing.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mIsShowing.Z", this, value);
			}
		}

		/// <summary>
		/// Holds the Java class reference for com/tencent/bugly/beta/ui/BaseFrag together with the
		/// field and method IDs resolved from it. Every accessor in BaseFrag goes through this, so
		/// the class path must match the Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/ui/BaseFrag", typeof (BaseFrag));

		/// <summary>
		/// Returns the raw JNI handle of the Java class held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the Java.Lang.Object base at this class's cache, so inherited plumbing resolves
		/// BaseFrag's members rather than those of a base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming rule violation because this is a JNI type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType, reports which class this binding declares. When the
		/// instance's runtime type differs (a managed subclass), calls go non-virtually to this
		/// Java class, so an override that calls base does not loop back into itself.
		/// </summary>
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
		/// Wraps a Java object that already exists. The runtime uses this constructor when a Java
		/// BaseFrag reaches managed code, and transfer tells whether the given reference is taken
		/// over.
		/// </summary>
		protected BaseFrag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseFrag']/constructor[@name='BaseFrag' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BaseFrag () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created this object and activated the managed peer.
			// In that case no second Java object may be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The runtime type is passed so that a managed subclass gets its own Java peer
				// class. SetHandle takes over the returned local reference and registers the peer
				// before FinishCreateInstance completes construction, so Java callbacks made
				// during construction can find this object.
				var __c = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__c.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Caches the native callback for isShowing. Keeping it in a static field keeps the
		/// delegate alive while Java holds its function pointer.
		/// </summary>
		static Delegate cb_isShowing;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on IsShowing names this method, and the runtime calls it when a
		/// managed subclass overrides IsShowing. The delegate is built once, on first request, and
		/// reused after that.
		/// </summary>
		static Delegate GetIsShowingHandler ()
		{
			if (cb_isShowing == null)
				cb_isShowing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShowing);
			return cb_isShowing;
		}

		static bool n_IsShowing (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer for the Java this with DoNotTransfer, because JNI owns the
			// reference it passed in. It then reads the virtual IsShowing so an override answers.
			global::Com.Tencent.Bugly.Beta.UI.BaseFrag __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BaseFrag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsShowing;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Uses the same lazy, cached-delegate pattern as GetIsShowingHandler. The cb_close field
		/// it fills is declared further down.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls to close() land here and are sent to the virtual Close, so a managed
			// override runs.
			global::Com.Tencent.Bugly.Beta.UI.BaseFrag __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BaseFrag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseFrag']/method[@name='isShowing' and count(parameter)=0]"
		public virtual unsafe bool IsShowing {
			[Register ("isShowing", "()Z", "GetIsShowingHandler")]
			get {
				// Invokes Java isShowing() through the "isShowing.()Z" key. The base decides
				// between virtual and non-virtual dispatch using ThresholdType.
				const string __id = "isShowing.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_close;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseFrag']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Calls Java close() with no arguments.
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Caches the callback for onKeyDown, kept alive for the same reason as cb_isShowing.
		/// </summary>
		static Delegate cb_onKeyDown_ILandroid_view_KeyEvent_;
#pragma warning disable 0169
		static Delegate GetOnKeyDown_ILandroid_view_KeyEvent_Handler ()
		{
			if (cb_onKeyDown_ILandroid_view_KeyEvent_ == null)
				cb_onKeyDown_ILandroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_Z) n_OnKeyDown_ILandroid_view_KeyEvent_);
			return cb_onKeyDown_ILandroid_view_KeyEvent_;
		}

		static bool n_OnKeyDown_ILandroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			// Because OnKeyDown is abstract, __this is always either a managed subclass or
			// BaseFragInvoker.
			global::Com.Tencent.Bugly.Beta.UI.BaseFrag __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BaseFrag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The key code in p0 passes through as a plain int. The KeyEvent handle becomes a
			// managed wrapper, or null when Java passes null.
			global::Android.Views.KeyEvent? p1 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnKeyDown (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseFrag']/method[@name='onKeyDown' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.view.KeyEvent']]"
		[Register ("onKeyDown", "(ILandroid/view/KeyEvent;)Z", "GetOnKeyDown_ILandroid_view_KeyEvent_Handler")]
		public abstract bool OnKeyDown (int p0, global::Android.Views.KeyEvent? p1);

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseFrag']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/BaseFrag", DoNotGenerateAcw=true)]
	internal class BaseFragInvoker : BaseFrag {
		/// <summary>
		/// Exists because the abstract BaseFrag cannot be instantiated. The runtime builds this
		/// concrete type to wrap a Java BaseFrag that has no managed subclass, and its only
		/// constructor wraps an existing handle.
		/// </summary>
		public BaseFragInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Registered under its own type so that ThresholdType reports BaseFragInvoker, which lets
		/// calls made through it use virtual dispatch.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/ui/BaseFrag", typeof (BaseFragInvoker));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming rule violation because this is a JNI type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Naming rule violation because this is a JNI type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseFrag']/method[@name='onKeyDown' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.view.KeyEvent']]"
		[Register ("onKeyDown", "(ILandroid/view/KeyEvent;)Z", "GetOnKeyDown_ILandroid_view_KeyEvent_Handler")]
		public override unsafe bool OnKeyDown (int p0, global::Android.Views.KeyEvent? p1)
		{
			const string __id = "onKeyDown.(ILandroid/view/KeyEvent;)Z";
			try {
				// Packs the two JNI arguments on the stack: the int as it is, and the KeyEvent as
				// its handle, or zero for null. InvokeAbstractBooleanMethod then reaches the Java
				// subclass's onKeyDown.
				var __a = stackalloc JniArgumentValue [2];
				__a [0] = new JniArgumentValue (p0);
				__a [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __a);
				return __rm;
			} finally {
				// Keeps p1 reachable until the call returns, so its handle is not released while
				// JNI is still using it.
				GC.KeepAlive (p1);
			}
		}

	}
}

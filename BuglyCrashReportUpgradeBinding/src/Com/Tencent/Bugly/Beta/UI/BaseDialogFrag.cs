/*
 * Exposes a Java dialog base class to .NET: each protected property reads or writes one Java
 * instance field over JNI, the constructors create or adopt the Java object, and SetBtn forwards
 * to the Java method of that name. Every field key, constructor signature and method signature
 * goes through the single static _members table, so each must match the Java class exactly. Java
 * can also call setBtn back into a managed subclass through the handler getter and n_SetBtn...,
 * which rebuild managed arguments and re-enter the virtual SetBtn. BaseDialogFragInvoker is the
 * concrete type used to wrap Java instances of this abstract class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/BaseDialogFrag", DoNotGenerateAcw=true)]
	public abstract class BaseDialogFrag : global::Com.Tencent.Bugly.Beta.UI.BaseFrag {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/field[@name='mBannerImageView']"
		[Register ("mBannerImageView")]
		protected global::Android.Widget.ImageView MBannerImageView {
			// The key is "field name.JNI type descriptor", here field mBannerImageView of type
			// android.widget.ImageView; GetObject receives the returned local reference with
			// TransferLocalRef, so the wrapper takes that reference over and no separate release
			// is needed.
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (_members.InstanceFields.GetObjectValue ("mBannerImageView.Landroid/widget/ImageView;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// ToLocalJniHandle makes a new local reference to the value; SetValue stores it in
				// the Java field, and the finally block deletes only this temporary reference,
				// since the field keeps its own. Deleting it in finally also stops local
				// references from piling up when SetValue throws.
				nint native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mBannerImageView.Landroid/widget/ImageView;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/field[@name='mContentContainer']"
		[Register ("mContentContainer")]
		protected global::Android.Widget.LinearLayout MContentContainer {
			// Same read pattern as MBannerImageView, keyed on mContentContainer with the
			// LinearLayout descriptor; nothing is cached, so every get reads the field again and
			// sees changes made on the Java side.
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Widget.LinearLayout> (_members.InstanceFields.GetObjectValue ("mContentContainer.Landroid/widget/LinearLayout;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mContentContainer.Landroid/widget/LinearLayout;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/field[@name='mContext']"
		[Register ("mContext")]
		protected global::Android.Content.Context MContext {
			get {
				// The descriptor Landroid/content/Context; must be the field's declared Java type
				// exactly, or the field lookup in _members fails.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (_members.InstanceFields.GetObjectValue ("mContext.Landroid/content/Context;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mContext.Landroid/content/Context;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/field[@name='mCustomLayout']"
		[Register ("mCustomLayout")]
		protected global::Android.Widget.LinearLayout MCustomLayout {
			get {
				// Reads the field as a LinearLayout, the same type as MContentContainer but a
				// separate Java field.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.LinearLayout> (_members.InstanceFields.GetObjectValue ("mCustomLayout.Landroid/widget/LinearLayout;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mCustomLayout.Landroid/widget/LinearLayout;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/field[@name='mFrameLayout']"
		[Register ("mFrameLayout")]
		protected global::Android.Widget.FrameLayout MFrameLayout {
			get {
				// Same read pattern, with the descriptor of android.widget.FrameLayout.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (_members.InstanceFields.GetObjectValue ("mFrameLayout.Landroid/widget/FrameLayout;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mFrameLayout.Landroid/widget/FrameLayout;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/field[@name='mLayoutContainer']"
		[Register ("mLayoutContainer")]
		protected global::Android.Views.View MLayoutContainer {
			get {
				// Declared as the general android.view.View type, so callers needing a particular
				// view type must cast the returned wrapper themselves.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (_members.InstanceFields.GetObjectValue ("mLayoutContainer.Landroid/view/View;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mLayoutContainer.Landroid/view/View;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/field[@name='mLayoutResId']"
		[Register ("mLayoutResId")]
		protected int MLayoutResId {
			get {
				// Primitive int field (descriptor I): the value crosses JNI by value, so unlike
				// the object-typed properties there is no local reference to create or delete.
				return _members.InstanceFields.GetInt32Value ("mLayoutResId.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mLayoutResId.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/field[@name='mLeftBtnTextView']"
		[Register ("mLeftBtnTextView")]
		protected global::Android.Widget.TextView MLeftBtnTextView {
			get {
				// Same read pattern with the TextView descriptor; MRightBtnTextView and
				// MTitleTextView differ only in the field name of the key.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (_members.InstanceFields.GetObjectValue ("mLeftBtnTextView.Landroid/widget/TextView;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mLeftBtnTextView.Landroid/widget/TextView;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/field[@name='mRes']"
		[Register ("mRes")]
		protected global::Com.Tencent.Bugly.Beta.Global.ResBean MRes {
			get {
				// The field is typed by ResBean from this same binding, so GetObject wraps it as
				// that bound managed type.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Global.ResBean> (_members.InstanceFields.GetObjectValue ("mRes.Lcom/tencent/bugly/beta/global/ResBean;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mRes.Lcom/tencent/bugly/beta/global/ResBean;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/field[@name='mRightBtnTextView']"
		[Register ("mRightBtnTextView")]
		protected global::Android.Widget.TextView MRightBtnTextView {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (_members.InstanceFields.GetObjectValue ("mRightBtnTextView.Landroid/widget/TextView;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mRightBtnTextView.Landroid/widget/TextView;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/field[@name='mStyle']"
		[Register ("mStyle")]
		protected int MStyle {
			get {
				// Another int field (descriptor I), copied by value in both directions.
				return _members.InstanceFields.GetInt32Value ("mStyle.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mStyle.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/field[@name='mTitleTextView']"
		[Register ("mTitleTextView")]
		protected global::Android.Widget.TextView MTitleTextView {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (_members.InstanceFields.GetObjectValue ("mTitleTextView.Landroid/widget/TextView;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				nint native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mTitleTextView.Landroid/widget/TextView;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Static lookup table through which every field access, constructor and method call in
		/// this class resolves and caches its JNI IDs; it is tied to the Java class named here and
		/// to BaseDialogFrag as managed peer type, which the dispatch rule on ThresholdType
		/// compares against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/ui/BaseDialogFrag", typeof (BaseDialogFrag));

		/// <summary>
		/// Raw handle of the Java class itself, taken from the same _members table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Points the base Java.Lang.Object machinery at this class's table rather than at its base
		/// class's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// With ThresholdClass, this tells the runtime which class declares the bound methods: when
		/// the object's runtime type differs from this type, as in a managed subclass,
		/// InvokeVirtualVoidMethod calls the Java method non-virtually, so a subclass calling
		/// base.SetBtn reaches the Java code instead of looping back into its own override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes ownership of the passed reference.
		/// </summary>
		protected BaseDialogFrag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/constructor[@name='BaseDialogFrag' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BaseDialogFrag () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, for example when Java
			// created it and the runtime is now building the managed peer, so a second Java object
			// must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing this.GetType() lets StartCreateInstance create the Java class that matches a
			// managed subclass rather than this base class; SetHandle binds the result to this
			// wrapper before FinishCreateInstance runs the ()V constructor, so calls from Java
			// into managed code during construction already find this object.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/method[@name='setBtn' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.view.View.OnClickListener'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='android.view.View.OnClickListener']]"
		[Register ("setBtn", "(Ljava/lang/String;Landroid/view/View$OnClickListener;Ljava/lang/String;Landroid/view/View$OnClickListener;)V", "GetSetBtn_Ljava_lang_String_Landroid_view_View_OnClickListener_Ljava_lang_String_Landroid_view_View_OnClickListener_Handler")]
		protected virtual unsafe void SetBtn (string? p0, global::Android.Views.View.IOnClickListener? p1, string? p2, global::Android.Views.View.IOnClickListener? p3)
		{
			// Each string is copied into a new Java string whose local reference this method owns
			// and deletes in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				// A null listener is passed as a null reference; a non-null one is cast to
				// Java.Lang.Object to read its handle, so a listener that does not derive from
				// Java.Lang.Object throws InvalidCastException before any JNI call.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setBtn.(Ljava/lang/String;Landroid/view/View$OnClickListener;Ljava/lang/String;Landroid/view/View$OnClickListener;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				// Only raw listener handles sit in __args, so KeepAlive holds p1 and p3 until the
				// JNI call has returned; without it the GC could collect a wrapper whose handle
				// Java is still using.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed path, built on the first request and reused afterwards.
		/// </summary>
		static Delegate? cb_setBtn_Ljava_lang_String_Landroid_view_View_OnClickListener_Ljava_lang_String_Landroid_view_View_OnClickListener_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of SetBtn; the runtime asks for it when registering
		/// native methods for a managed subclass that overrides SetBtn. _JniMarshal_PPLLLL_V fits
		/// n_SetBtn: JNI environment, this, four object references, no return value.
		/// </summary>
		static Delegate GetSetBtn_Ljava_lang_String_Landroid_view_View_OnClickListener_Ljava_lang_String_Landroid_view_View_OnClickListener_Handler ()
		{
			if (cb_setBtn_Ljava_lang_String_Landroid_view_View_OnClickListener_Ljava_lang_String_Landroid_view_View_OnClickListener_ == null)
				cb_setBtn_Ljava_lang_String_Landroid_view_View_OnClickListener_Ljava_lang_String_Landroid_view_View_OnClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_SetBtn_Ljava_lang_String_Landroid_view_View_OnClickListener_Ljava_lang_String_Landroid_view_View_OnClickListener_);
			return cb_setBtn_Ljava_lang_String_Landroid_view_View_OnClickListener_Ljava_lang_String_Landroid_view_View_OnClickListener_;
		}

		static void n_SetBtn_Ljava_lang_String_Landroid_view_View_OnClickListener_Ljava_lang_String_Landroid_view_View_OnClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			// Java owns these incoming references, so every conversion uses DoNotTransfer and
			// nothing is released here.
			global::Com.Tencent.Bugly.Beta.UI.BaseDialogFrag __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BaseDialogFrag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View.IOnClickListener? p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View.IOnClickListener? p3 = global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual SetBtn, so the managed override runs; if that override calls
			// base.SetBtn, the ThresholdType rule sends it to the Java implementation.
			__this.SetBtn (p0, p1, p2, p3);
		}
#pragma warning restore 0169

	}

	/// <summary>
	/// Concrete subclass the runtime creates when it has to wrap a Java object typed as the
	/// abstract BaseDialogFrag; it adds only the member it must implement.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/BaseDialogFrag", DoNotGenerateAcw=true)]
	internal class BaseDialogFragInvoker : global::Com.Tencent.Bugly.Beta.UI.BaseDialogFrag {

		public BaseDialogFragInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Its own table with BaseDialogFragInvoker as managed peer type, so ThresholdType reports
		/// the invoker rather than BaseDialogFrag.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/ui/BaseDialogFrag", typeof (BaseDialogFragInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BaseDialogFrag']/method[@name='onKeyDown' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.view.KeyEvent']]"
		[Register ("onKeyDown", "(ILandroid/view/KeyEvent;)Z", "GetOnKeyDown_ILandroid_view_KeyEvent_Handler")]
		public override unsafe bool OnKeyDown (int p0, global::Android.Views.KeyEvent? p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// InvokeAbstractBooleanMethod always dispatches virtually, so the Java object's
				// own onKeyDown runs; p0 goes by value and p1 as its handle or a null reference,
				// with KeepAlive holding p1 until the call returns.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("onKeyDown.(ILandroid/view/KeyEvent;)Z", this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

	}
}

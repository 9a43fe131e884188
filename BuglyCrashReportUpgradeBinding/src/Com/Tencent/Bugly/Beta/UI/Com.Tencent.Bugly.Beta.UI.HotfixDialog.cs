/*
 * Binds a Java dialog fragment class to a managed subclass of BaseDialogFrag, exposing its
 * protected tips text-view field, a no-argument constructor and an overridable key-down handler.
 * One static member table, keyed by the Java class name, resolves the field, the constructor and
 * the method. Key-down works in both directions: a managed call to OnKeyDown invokes the Java
 * method through the table, and when Java calls onKeyDown the runtime routes it through the
 * registered handler getter to a static callback, which finds the managed wrapper and calls
 * OnKeyDown, so a managed subclass override takes effect.
 */
using System;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.UI {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='HotfixDialog']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/HotfixDialog", DoNotGenerateAcw=true)]
	public class HotfixDialog : global::Com.Tencent.Bugly.Beta.UI.BaseDialogFrag {
		/// <summary>
		/// Declared new so code in this class uses this Java class's handle and not the one of
		/// BaseDialogFrag.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2112:ReflectionTypeDescriptionBasedOnUnknownTypeInObjectTypes", Justification = "Component model members are not needed.")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2112:ReflectionTypeDescriptionBasedOnUnknownTypeInObjectTypes", Justification = "Component model members are not needed.")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime entry for wrapping an existing Java dialog without creating a new one.
		/// </summary>
		protected HotfixDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='HotfixDialog']/field[@name='mTipsTextView']"
		[Register ("mTipsTextView")]
		protected unsafe global::Android.Widget.TextView? MTipsTextView {
			get {
				// The field id joins the Java field name with its type signature, which the member
				// table needs to find the field.
				const string __id = "mTipsTextView.Landroid/widget/TextView;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef lets the returned wrapper take over the local reference the
				// field read produced; a null field gives a null result.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mTipsTextView.Landroid/widget/TextView;";
				// A fresh local reference is made for the value so it can be handed to the field
				// write.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleted in a finally block so the local reference is released even if the
					// write throws; the Java field keeps its own reference to the object.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Caches the marshalling delegate so it is built once and then reused on every request.
		/// </summary>
		static Delegate cb_onKeyDown_ILandroid_view_KeyEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on OnKeyDown; the runtime calls it to get the native
		/// callback it links to the Java onKeyDown.
		/// </summary>
		static Delegate GetOnKeyDown_ILandroid_view_KeyEvent_Handler ()
		{
			if (cb_onKeyDown_ILandroid_view_KeyEvent_ == null)
				cb_onKeyDown_ILandroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIL_Z (n_OnKeyDown_ILandroid_view_KeyEvent_));
			return cb_onKeyDown_ILandroid_view_KeyEvent_;
		}

		/// <summary>
		/// Runs when Java calls onKeyDown on an object that has a managed wrapper; the JNI handles
		/// are turned into managed objects before dispatch.
		/// </summary>
		static bool n_OnKeyDown_ILandroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			// DoNotTransfer because the handles belong to the caller's JNI frame; the wrapper must
			// not release them.
			global::Com.Tencent.Bugly.Beta.UI.HotfixDialog __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.HotfixDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.KeyEvent? p1 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual OnKeyDown, so a managed subclass override runs; the base version
			// below forwards to Java.
			bool __ret = __this.OnKeyDown (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='HotfixDialog']/constructor[@name='HotfixDialog' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "Trimmer can't handle 'this' escaping from ctors.")]
		[Register (".ctor", "()V", "")]
		public unsafe HotfixDialog ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			// A handle already set means the Java object exists, so no second one is created.
			if (base.Handle != IntPtr.Zero)
				return;

			try {
				// Starts creating the Java object for the actual runtime type with the no-argument
				// constructor; finish completes it after the handle is bound.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='HotfixDialog']/method[@name='onKeyDown' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.view.KeyEvent']]"
		[Register ("onKeyDown", "(ILandroid/view/KeyEvent;)Z", "GetOnKeyDown_ILandroid_view_KeyEvent_Handler")]
		public override unsafe bool OnKeyDown (int p0, global::Android.Views.KeyEvent? p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The method id joins name and JNI signature; the int key code and the event
				// handle are passed, with a null event becoming IntPtr.Zero.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("onKeyDown.(ILandroid/view/KeyEvent;)Z", this, __args);
			} finally {
				// Keeps the event wrapper alive until the Java call returns, since only its raw
				// handle was passed.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Single table for this type that serves the field, constructor and method lookups above.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/ui/HotfixDialog", typeof (HotfixDialog));
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
}

/*
 * Binds a Java web view class to a managed subclass of Android's WebView, giving managed code
 * three ways to construct it that match the Java constructors taking a context, a context plus
 * attributes, or those plus an int. Each constructor follows the same order: skip creation if a
 * handle is already bound, pack the arguments into a stack array of JNI values, start creation,
 * take ownership of the returned local reference, then finish construction. All lookups go through
 * one static member table keyed by the Java class name, which also backs the threshold properties.
 * The nested chrome-client class shares this partial class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.UI {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='H5WebView']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/H5WebView", DoNotGenerateAcw=true)]
	public partial class H5WebView : global::Android.Webkit.WebView {
		/// <summary>
		/// Declared new to hide WebView's own handle, so code using this class sees the handle for
		/// this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2112:ReflectionTypeDescriptionBasedOnUnknownTypeInObjectTypes", Justification = "Component model members are not needed.")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Gives the base binding machinery this class's Java handle, so calls made through the
			// base can tell when the object is exactly this type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2112:ReflectionTypeDescriptionBasedOnUnknownTypeInObjectTypes", Justification = "Component model members are not needed.")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime entry for wrapping an existing Java web view; no Java object is created here.
		/// </summary>
		protected H5WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='H5WebView']/constructor[@name='H5WebView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "Trimmer can't handle 'this' escaping from ctors.")]
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe H5WebView (global::Android.Content.Context? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			// When the handle is already set, a Java object exists for this wrapper and creating
			// another would leave the first unowned.
			if (base.Handle != IntPtr.Zero)
				return;

			try {
				// Stack memory holds the JNI arguments only for the duration of this constructor,
				// which is as long as the create calls need them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a null reference (IntPtr.Zero) rather than
				// failing here; any check happens on the Java side.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
				// TransferLocalRef makes the wrapper take over the local reference returned by
				// creation.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed context alive until the JNI calls return, because only its raw
				// handle was copied into the argument array.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='H5WebView']/constructor[@name='H5WebView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "Trimmer can't handle 'this' escaping from ctors.")]
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe H5WebView (global::Android.Content.Context? p0, global::Android.Util.IAttributeSet? p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			if (base.Handle != IntPtr.Zero)
				return;

			try {
				// Two slots: the context and the attribute set, in the order the Java signature
				// lists them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The attribute set is an interface, so it is cast to Java.Lang.Object to reach
				// its handle; null becomes IntPtr.Zero as with the context.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='H5WebView']/constructor[@name='H5WebView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "Trimmer can't handle 'this' escaping from ctors.")]
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe H5WebView (global::Android.Content.Context? p0, global::Android.Util.IAttributeSet? p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			if (base.Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The int travels by value, so unlike the two object arguments it needs no
				// keep-alive below.
				__args [2] = new JniArgumentValue (p2);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Built once for the type and shared by every constructor and property above.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/ui/H5WebView", typeof (H5WebView));
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
}

/*
 * Wraps a Java chrome-client class nested in the web view as a managed subclass of
 * WebChromeClient, so managed code can create one and pass it where a WebChromeClient is expected.
 * One static member table, keyed by the Java class name, supplies the class handle, the managed
 * peer type and the constructor lookup for every member here. The parameterless constructor either
 * keeps a handle the base has already bound or has the JNI layer create the Java object and hand
 * its local reference to this wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.UI
{
	public partial class H5WebView
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='H5WebView.BaseWebChromeClient']"
		[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/H5WebView$BaseWebChromeClient", DoNotGenerateAcw=true)]
		public class BaseWebChromeClient : global::Android.Webkit.WebChromeClient {
			/// <summary>
			/// Declared new so lookups through this class resolve this class's own Java class
			/// handle rather than the base class's one.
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
			/// Used by the runtime when it wraps a Java object that already exists; transfer
			/// decides whether this wrapper takes over the given reference.
			/// </summary>
			protected BaseWebChromeClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='H5WebView.BaseWebChromeClient']/constructor[@name='H5WebView.BaseWebChromeClient' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "Trimmer can't handle 'this' escaping from ctors.")]
			[Register (".ctor", "()V", "")]
			public unsafe BaseWebChromeClient ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{

				// A non-zero handle means a Java object is already bound to this wrapper, so
				// creating a second one would orphan it; the constructor stops here.
				if (base.Handle != IntPtr.Zero)
					return;

				try {
					// Creation is split into start and finish so the wrapper owns the handle
					// before the Java constructor completes; the "()V" signature selects the
					// no-argument Java constructor.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Shared by all instances and created once per type; every handle and member lookup in
			/// this class goes through it.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/ui/H5WebView$BaseWebChromeClient", typeof (BaseWebChromeClient));
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
		}
	}
}

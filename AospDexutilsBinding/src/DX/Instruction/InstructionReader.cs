/*
 * Wraps a Java instruction reader built over a ShortArrayCodeInput and lets .NET drive it with a
 * visitor. The constructor hands the input object to Java, and Accept hands over any
 * InstructionVisitor, such as an InstructionPromoter. Both calls pass existing Java handles rather
 * than copies, so the reader and visitor are the same objects the caller holds. The wrapper keeps
 * no managed state.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tencent.Tinker.Android.DX.Instruction
{
	[global::Android.Runtime.Register("com/tencent/tinker/android/dx/instruction/InstructionReader", DoNotGenerateAcw=true)]
	public sealed class InstructionReader : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle for the reader's Java class, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:SupportedOSPlatformAttributeRule", Justification = "Designer")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:SupportedOSPlatformAttributeRule", Justification = "Designer")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:SupportedOSPlatformAttributeRule", Justification = "Designer")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Bound to the reader's Java class; the constructor and Accept resolve their JNI methods
		/// here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dx/instruction/InstructionReader", typeof (InstructionReader));

		/// <summary>
		/// Wraps an existing Java reader; being internal, only this assembly and the runtime can
		/// build wrappers this way.
		/// </summary>
		internal InstructionReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionReader']/constructor[@name='InstructionReader' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dx.instruction.ShortArrayCodeInput']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/tencent/tinker/android/dx/instruction/ShortArrayCodeInput;)V", "")]
		public unsafe InstructionReader (global::Com.Tencent.Tinker.Android.DX.Instruction.ShortArrayCodeInput? @in)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a peer is already attached to this wrapper.
			if (PeerReference.IsValid)
				return;

			const string __id = "(Lcom/tencent/tinker/android/dx/instruction/ShortArrayCodeInput;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null input is sent as a Java null; otherwise the input's own handle is passed,
				// so the Java reader works on the same object the caller holds.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the input wrapper reachable until construction finishes, so its handle
				// cannot be released during the call.
				global::System.GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionReader']/method[@name='accept' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dx.instruction.InstructionVisitor']]"
		[global::Android.Runtime.Register ("accept", "(Lcom/tencent/tinker/android/dx/instruction/InstructionVisitor;)V", "")]
		public unsafe void Accept (global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionVisitor? iv)
		{
			// The visitor is passed by handle, so any state the Java reader builds up in it can be
			// read afterwards through the same .NET wrapper.
			const string __id = "accept.(Lcom/tencent/tinker/android/dx/instruction/InstructionVisitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((iv == null) ? IntPtr.Zero : ((global::Java.Lang.Object) iv).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the visitor wrapper alive for the whole JNI call, so its handle stays
				// valid while Java uses it.
				global::System.GC.KeepAlive (iv);
			}
		}

	}
}

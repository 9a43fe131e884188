/*
 * Wraps a sealed Java instruction visitor that can be created from .NET and answers two integer
 * queries computed on the Java side. Because it derives from InstructionVisitor, an instance can
 * be passed to InstructionReader.Accept. The queries are plain calls into Java, and the wrapper
 * keeps no managed state of its own.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tencent.Tinker.Android.DX.Instruction
{
	[global::Android.Runtime.Register("com/tencent/tinker/android/dx/instruction/InstructionPromoter", DoNotGenerateAcw=true)]
	public sealed class InstructionPromoter : global::Com.Tencent.Tinker.Android.DX.Instruction.InstructionVisitor {

		/// <summary>
		/// new hides the base visitor's class_ref, so this returns the handle for the promoter's
		/// Java class and not for its parent.
		/// </summary>
		internal static new IntPtr class_ref {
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
		/// Bound to the promoter's Java class; every __id below is looked up on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dx/instruction/InstructionPromoter", typeof (InstructionPromoter));

		/// <summary>
		/// Wraps an existing Java instance; being internal, only code in this assembly and the
		/// runtime can build wrappers this way.
		/// </summary>
		internal InstructionPromoter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionPromoter']/constructor[@name='InstructionPromoter' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe InstructionPromoter ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a peer is already attached to this wrapper.
			if (PeerReference.IsValid)
				return;

			const string __id = "()V";
			// The class is sealed, so the runtime type is always this one. The Java object is
			// built with its no-argument constructor, and SetHandle takes over the returned local
			// reference.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		public unsafe int PromotedAddressCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionPromoter']/method[@name='getPromotedAddressCount' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPromotedAddressCount", "()I", "")]
			get {
				// Each read is a fresh JNI call that returns the Java int; nothing is cached on
				// the managed side.
				const string __id = "getPromotedAddressCount.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionPromoter']/method[@name='getPromotedAddress' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getPromotedAddress", "(I)I", "")]
		public unsafe int GetPromotedAddress (int currentAddress)
		{
			// currentAddress goes to Java as an int, and the Java method's int result is returned
			// unchanged.
			const string __id = "getPromotedAddress.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (currentAddress);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

	}
}

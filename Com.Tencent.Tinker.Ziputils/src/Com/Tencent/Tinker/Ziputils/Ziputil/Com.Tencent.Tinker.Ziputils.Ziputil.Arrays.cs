/*
 * Wraps a Java helper class whose only shown operation is a static check of an offset and count
 * against an array length. The check runs entirely in Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Ziputils.Ziputil {
	[global::Android.Runtime.Register ("com/tencent/tinker/ziputils/ziputil/Arrays", DoNotGenerateAcw=true)]
	public partial class Arrays : global::Java.Lang.Object {

		/// <summary>
		/// Every call resolves its Java method by name and signature through this table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/tinker/ziputils/ziputil/Arrays", typeof (Arrays));

		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance of the class.
		/// </summary>
		protected Arrays (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='Arrays']/constructor[@name='Arrays' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Arrays ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the handle is already bound, so the Java side is never built
			// twice.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='Arrays']/method[@name='checkOffsetAndCount' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("checkOffsetAndCount", "(III)V", "")]
		public static unsafe void CheckOffsetAndCount (int arrayLength, int offset, int count)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (arrayLength);
			__args [1] = new JniArgumentValue (offset);
			__args [2] = new JniArgumentValue (count);
			_members.StaticMethods.InvokeVoidMethod ("checkOffsetAndCount.(III)V", __args);
		}

	}
}

/*
 * Managed peer for the Java class com/tencent/bugly/beta/tinker/TinkerResultService, which extends
 * DefaultTinkerResultService and adds no members of its own. The static _members table resolves
 * the Java class. One constructor adopts an existing Java reference and the other creates a new
 * Java instance.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.Tinker;

[global::Android.Runtime.Register ("com/tencent/bugly/beta/tinker/TinkerResultService", DoNotGenerateAcw=true)]
public partial class TinkerResultService : global::Com.Tencent.Tinker.Lib.Service.DefaultTinkerResultService {
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[EditorBrowsable (EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[EditorBrowsable (EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[EditorBrowsable (EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}
	
	protected TinkerResultService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[Register (".ctor", "()V", "")]
	public unsafe TinkerResultService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle that is already set means a Java instance exists for this peer, so creating
		// another one here would leave two Java objects.
		if (Handle != IntPtr.Zero)
			return;

		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/bugly/beta/tinker/TinkerResultService", typeof (TinkerResultService));
}

/*
 * Wraps the Java class TinkerUncaughtExceptionHandler, which implements
 * Thread.UncaughtExceptionHandler, so managed code can create it, call it and subclass it. Calls
 * go both ways. UncaughtException forwards a managed call to the Java method.
 * n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ receives calls made on the Java side
 * and dispatches them to the managed, possibly overridden, UncaughtException. MaxCrashCount is a
 * C# const, so its value 3 is copied into calling assemblies at build time and does not follow the
 * Java field.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.Tinker;

// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUncaughtExceptionHandler']"
[global::Android.Runtime.Register ("com/tencent/bugly/beta/tinker/TinkerUncaughtExceptionHandler", DoNotGenerateAcw=true)]
public partial class TinkerUncaughtExceptionHandler : global::Java.Lang.Object, global::Java.Lang.Thread.IUncaughtExceptionHandler {
	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUncaughtExceptionHandler']/field[@name='MAX_CRASH_COUNT']"
	[global::Android.Runtime.Register ("MAX_CRASH_COUNT")]
	public const int MaxCrashCount = (int) 3;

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

	protected TinkerUncaughtExceptionHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe TinkerUncaughtExceptionHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		// GetType() is passed instead of the declared type so that a managed subclass is created
		// as its own Java type. __r is a local reference that SetHandle then takes over.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	/// <summary>
	/// Cached so the marshaling delegate is built once and stays referenced for as long as Java may
	/// call through it.
	/// </summary>
	static Delegate? cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
	static Delegate GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler ()
	{
		return (cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_))!;
	}

	/// <summary>
	/// Entry point for Java calls to uncaughtException. It looks up the managed object behind
	/// native__this and calls its UncaughtException, so an override in a subclass receives the
	/// call.
	/// </summary>
	static void n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		// DoNotTransfer is used because these references belong to the incoming JNI call, so the
		// wrappers must not release them.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Tinker.TinkerUncaughtExceptionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer)!;
		__this.UncaughtException (p0, p1);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.tinker']/class[@name='TinkerUncaughtExceptionHandler']/method[@name='uncaughtException' and count(parameter)=2 and parameter[1][@type='java.lang.Thread'] and parameter[2][@type='java.lang.Throwable']]"
	[global::Android.Runtime.Register ("uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V", "GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler")]
	public virtual unsafe void UncaughtException (global::Java.Lang.Thread? p0, global::Java.Lang.Throwable? p1)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null argument reaches Java as a null reference (IntPtr.Zero).
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("uncaughtException.(Ljava/lang/Thread;Ljava/lang/Throwable;)V", this, __args);
		} finally {
			// Keeps the wrappers reachable until the Java call has returned, so their handles
			// cannot be released while Java is still using them.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}

	/// <summary>
	/// Maps this managed type to its Java class name. Every member above resolves its class handle
	/// and method IDs through it.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/bugly/beta/tinker/TinkerUncaughtExceptionHandler", typeof (TinkerUncaughtExceptionHandler));
}

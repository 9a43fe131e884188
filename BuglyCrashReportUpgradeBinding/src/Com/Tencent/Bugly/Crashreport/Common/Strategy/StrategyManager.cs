/*
 * Exposes the Java class com/tencent/bugly/crashreport/common/strategy/c to managed code as
 * StrategyManager. Every method goes through the shared _members table, which finds a Java method
 * from a string joining its name and JNI signature, takes arguments from a stack-allocated array,
 * and turns returned references into managed wrappers. Each overridable method comes with three
 * helpers: a cached delegate field, a handler getter named in its Register attribute, and a static
 * n_ callback. The callback turns Java's raw handles back into wrappers and calls the virtual
 * method, so an override in a managed subclass runs even when Java code makes the call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Crashreport.Common.Strategy {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.crashreport.common.strategy']/class[@name='c']"
	[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/common/strategy/c", DoNotGenerateAcw=true)]
	public class StrategyManager : global::Java.Lang.Object {
		/// <summary>
		/// Peer-member table for the Java class path and this managed type. Every static and
		/// instance call below looks up its method ID through it, and its ManagedPeerType is what
		/// ThresholdType returns.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/crashreport/common/strategy/c", typeof (StrategyManager));

		/// <summary>
		/// Raw JNI handle of the Java class c. It hides the inherited member of the same name so
		/// code in this class always sees this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the virtual Invoke helpers tell whether the
		/// object is exactly StrategyManager or a managed subclass. For a subclass they call the
		/// Java implementation non-virtually, so an override that calls base reaches Java instead
		/// of recursing into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java instance that already exists. transfer says whether the wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected StrategyManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.crashreport.common.strategy']/class[@name='c']/constructor[@name='c' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.List&lt;com.tencent.bugly.crashreport.common.strategy.a&gt;']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/util/List;)V", "")]
		protected unsafe StrategyManager (global::Android.Content.Context? p0, global::System.Collections.Generic.IList<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyEntry>? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means the Java side already created this object and the
			// runtime is only attaching the managed peer, so a second Java instance must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed list becomes a local reference to a Java list. The finally block deletes
			// it whether construction succeeds or throws.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyEntry>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// Passing GetType() lets a managed subclass be created as its own Java type rather
				// than as plain class c.
				var __o = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/util/List;)V", GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor, so
				// any virtual call that constructor makes back into managed code finds this peer.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Only raw handles went into the argument array, so KeepAlive keeps the wrappers
				// for p0 and p1 reachable until the JNI call has returned.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport.common.strategy']/class[@name='c']/method[@name='a' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.List&lt;com.tencent.bugly.crashreport.common.strategy.a&gt;']]"
		[Register ("a", "(Landroid/content/Context;Ljava/util/List;)Lcom/tencent/bugly/crashreport/common/strategy/c;", "")]
		public static unsafe global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager Create (global::Android.Content.Context? p0, global::System.Collections.Generic.IList<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyEntry>? p1)
		{
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyEntry>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// Static call of Java method a taking (Context, List) and returning c. Because
				// several overloads share the name a, the key carries the full signature to pick
				// this one.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("a.(Landroid/content/Context;Ljava/util/List;)Lcom/tencent/bugly/crashreport/common/strategy/c;", __args);
				// TransferLocalRef gives the returned local reference to the wrapper. A null Java
				// result comes back as null despite the non-nullable return type.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Delegate created on first request and then reused for every Java-to-managed call of
		/// NotifyStrategy.
		/// </summary>
		static Delegate? cb_notifyStrategy;
#pragma warning disable 0169
		/// <summary>
		/// The runtime asks for this getter by the name given in the Register attribute when it
		/// binds the Java method for a managed subclass. CreateDelegate wraps n_NotifyStrategy so
		/// that managed exceptions are passed on to Java rather than escaping across the native
		/// boundary.
		/// </summary>
		static Delegate GetNotifyStrategyHandler ()
		{
			if (cb_notifyStrategy is null)
				cb_notifyStrategy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_NotifyStrategy);
			return cb_notifyStrategy;
		}

		/// <summary>
		/// Java calls this with raw handles. DoNotTransfer leaves both references with the JNI
		/// caller, and the virtual call lets an override receive the wrapped StrategyBean and the
		/// flag.
		/// </summary>
		static void n_NotifyStrategy (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager? __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyBean? p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyBean> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.NotifyStrategy (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport.common.strategy']/class[@name='c']/method[@name='a' and count(parameter)=2 and parameter[1][@type='com.tencent.bugly.crashreport.common.strategy.StrategyBean'] and parameter[2][@type='boolean']]"
		[Register ("a", "(Lcom/tencent/bugly/crashreport/common/strategy/StrategyBean;Z)V", "GetNotifyStrategyHandler")]
		protected virtual unsafe void NotifyStrategy (global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyBean? p0, bool p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// Calls Java a(StrategyBean, boolean) on this object. The bool goes by value, so
				// only p0 needs KeepAlive.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("a.(Lcom/tencent/bugly/crashreport/common/strategy/StrategyBean;Z)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for ProcessPayload, filled by GetProcessPayloadHandler in the same way
		/// as the one for NotifyStrategy.
		/// </summary>
		static Delegate? cb_processPayload;
#pragma warning disable 0169
		static Delegate GetProcessPayloadHandler ()
		{
			if (cb_processPayload is null)
				cb_processPayload = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ProcessPayload);
			return cb_processPayload;
		}

		/// <summary>
		/// Passes Java's call of a(sa) on to ProcessPayload, wrapping the argument as
		/// ProguardPayload without taking ownership of its reference.
		/// </summary>
		static void n_ProcessPayload (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager? __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Bugly.Proguard.ProguardPayload? p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.ProguardPayload> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessPayload (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport.common.strategy']/class[@name='c']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.tencent.bugly.proguard.sa']]"
		[Register ("a", "(Lcom/tencent/bugly/proguard/sa;)V", "GetProcessPayloadHandler")]
		public virtual unsafe void ProcessPayload (global::Com.Tencent.Bugly.Proguard.ProguardPayload? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The JNI key names the Java type sa while the managed parameter is typed
				// ProguardPayload; this overload of a differs from the others only by that
				// signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("a.(Lcom/tencent/bugly/proguard/sa;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport.common.strategy']/class[@name='c']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;)V", "")]
		public static unsafe void Record (string? p0)
		{
			// Record is static and has no handler, so Java calls never reach a managed override.
			// The string is copied into a Java string local reference, which the finally block
			// deletes.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("a.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for SetTimestamp, following the same first-use pattern.
		/// </summary>
		static Delegate? cb_setTimestamp;
#pragma warning disable 0169
		static Delegate GetSetTimestampHandler ()
		{
			if (cb_setTimestamp is null)
				cb_setTimestamp = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTimestamp);
			return cb_setTimestamp;
		}

		/// <summary>
		/// Only the object handle needs converting; the long arrives as a plain value.
		/// </summary>
		static void n_SetTimestamp (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTimestamp (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport.common.strategy']/class[@name='c']/method[@name='a' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("a", "(J)V", "GetSetTimestampHandler")]
		public virtual unsafe void SetTimestamp (long p0)
		{
			// With only a primitive long to pass, there is no reference to release, so no
			// try/finally is needed. a.(J)V picks the overload of a that takes one long and
			// returns void.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("a.(J)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport.common.strategy']/class[@name='c']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()Lcom/tencent/bugly/crashreport/common/strategy/c;", "")]
		public static unsafe global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager GetInstance ()
		{
			// Static call of Java b with no parameters, hence the null argument pointer. The
			// returned c reference is wrapped as StrategyManager.
			const string __id = "b.()Lcom/tencent/bugly/crashreport/common/strategy/c;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_getStrategy;
#pragma warning disable 0169
		static Delegate GetGetStrategyHandler ()
		{
			if (cb_getStrategy is null)
				cb_getStrategy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStrategy);
			return cb_getStrategy;
		}

		static IntPtr n_GetStrategy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle hands back a new local reference, which the Java caller receives as
			// the method result.
			return JNIEnv.ToLocalJniHandle (__this.GetStrategy ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport.common.strategy']/class[@name='c']/method[@name='c' and count(parameter)=0]"
		[Register ("c", "()Lcom/tencent/bugly/crashreport/common/strategy/StrategyBean;", "GetGetStrategyHandler")]
		public virtual unsafe global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyBean GetStrategy ()
		{
			const string __id = "c.()Lcom/tencent/bugly/crashreport/common/strategy/StrategyBean;";
			// Calls Java c() on this instance. The wrapper takes ownership of the local reference
			// to the returned StrategyBean.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyBean> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_isStrategyReady;
#pragma warning disable 0169
		static Delegate GetIsStrategyReadyHandler ()
		{
			if (cb_isStrategyReady is null)
				cb_isStrategyReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsStrategyReady);
			return cb_isStrategyReady;
		}

		static bool n_IsStrategyReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's bool goes straight back to Java with no reference handling.
			return __this.IsStrategyReady ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport.common.strategy']/class[@name='c']/method[@name='d' and count(parameter)=0]"
		[Register ("d", "()Z", "GetIsStrategyReadyHandler")]
		public virtual unsafe bool IsStrategyReady ()
		{
			const string __id = "d.()Z";
			// Java d() returns a JNI boolean, which arrives as a bool with nothing to release.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		static Delegate? cb_getLocalStrategy;
#pragma warning disable 0169
		static Delegate GetGetLocalStrategyHandler ()
		{
			if (cb_getLocalStrategy is null)
				cb_getLocalStrategy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocalStrategy);
			return cb_getLocalStrategy;
		}

		static IntPtr n_GetLocalStrategy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// As with GetStrategy, the result becomes a new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.GetLocalStrategy ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport.common.strategy']/class[@name='c']/method[@name='e' and count(parameter)=0]"
		[Register ("e", "()Lcom/tencent/bugly/crashreport/common/strategy/StrategyBean;", "GetGetLocalStrategyHandler")]
		public virtual unsafe global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyBean GetLocalStrategy ()
		{
			const string __id = "e.()Lcom/tencent/bugly/crashreport/common/strategy/StrategyBean;";
			// Calls Java e() on this instance; it has the same return type as c() but is a
			// separate Java method.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyBean> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}

/*
 * Binds the Tinker Java class com/tencent/tinker/loader/hotplug/interceptor/Interceptor, whose
 * Java type parameter T_TARGET appears here as Java.Lang.Object. A C# subclass implements
 * FetchTarget and Inject; Java calls to fetchTarget and inject reach them through two cached
 * handler delegates, n_FetchTarget and n_Inject, which wrap the JNI handles and forward to the
 * overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Loader.Hotplug.Interceptor {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.loader.hotplug.interceptor']/class[@name='Interceptor']"
	[global::Android.Runtime.Register ("com/tencent/tinker/loader/hotplug/interceptor/Interceptor", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T_TARGET"})]
	public abstract class Interceptor : global::Java.Lang.Object {

		// JNI handle of the Java class, read from _members.
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Supplies this class's member table for base-type lookups.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// ThresholdClass and ThresholdType mark this binding's level so subclass calls dispatch
		// correctly.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Maps the JNI class name to this managed type.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/loader/hotplug/interceptor/Interceptor", typeof (Interceptor));

		// Wraps an existing Java interceptor; transfer sets reference ownership.
		protected Interceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Caches the fetchTarget marshalling delegate.
		static Delegate? cb_fetchTarget;
#pragma warning disable 0169
		// FetchTarget's Register attribute names this method as the one that supplies its JNI
		// callback.
		static Delegate GetFetchTargetHandler ()
		{
			// _JniMarshal_PP_L fits n_FetchTarget: env and this pointers, one reference returned.
			if (cb_fetchTarget == null)
				cb_fetchTarget = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_FetchTarget);
			return cb_fetchTarget;
		}

		static IntPtr n_FetchTarget (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer of the Java receiver without taking ownership of its handle.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Hotplug.Interceptor.Interceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The target object goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.FetchTarget ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.hotplug.interceptor']/class[@name='Interceptor']/method[@name='fetchTarget' and count(parameter)=0]"
		[Register ("fetchTarget", "()Ljava/lang/Object;", "GetFetchTargetHandler")]
		protected abstract global::Java.Lang.Object FetchTarget ();

		// Caches the inject marshalling delegate.
		static Delegate? cb_inject_Ljava_lang_Object_;
#pragma warning disable 0169
		// Inject's Register attribute names this method as the source of its JNI callback.
		static Delegate GetInject_Ljava_lang_Object_Handler ()
		{
			// _JniMarshal_PPL_V fits n_Inject: env and this pointers, one reference in, no result.
			if (cb_inject_Ljava_lang_Object_ == null)
				cb_inject_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Inject_Ljava_lang_Object_);
			return cb_inject_Ljava_lang_Object_;
		}

		static void n_Inject_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Hotplug.Interceptor.Interceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is wrapped as a plain Java.Lang.Object because T_TARGET is erased to
			// Object in the JNI signature.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Inject returns nothing, so nothing goes back to Java.
			__this.Inject (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.hotplug.interceptor']/class[@name='Interceptor']/method[@name='inject' and count(parameter)=1 and parameter[1][@type='T_TARGET']]"
		[Register ("inject", "(Ljava/lang/Object;)V", "GetInject_Ljava_lang_Object_Handler")]
		protected abstract void Inject (global::Java.Lang.Object p0);
	}
}

/*
 * Binds the Java interface com.tencent.tinker.entry.ApplicationLifeCycle, with its six application
 * lifecycle callbacks, and supplies an invoker class that links it in both directions. When
 * managed code holds a Java object implementing the interface, the invoker's instance methods look
 * up each Java method once against the object's concrete class and call it through JNI. When Java
 * calls into a managed implementation, the Register attributes name static Get…Handler methods on
 * the invoker. Each of these lazily builds a delegate around an n_ method, which finds the managed
 * peer and forwards the call. The constructor must obtain the class reference before any call, and
 * Dispose releases it.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Tinker.Entry {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.tinker.entry']/interface[@name='ApplicationLifeCycle']"
	[global::Android.Runtime.Register ("com/tencent/tinker/entry/ApplicationLifeCycle", "", "Com.Tencent.Tinker.Entry.IApplicationLifeCycleInvoker")]
	public partial interface IApplicationLifeCycle : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.entry']/interface[@name='ApplicationLifeCycle']/method[@name='onBaseContextAttached' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("onBaseContextAttached", "(Landroid/content/Context;)V", "GetOnBaseContextAttached_Landroid_content_Context_Handler:Com.Tencent.Tinker.Entry.IApplicationLifeCycleInvoker, TinkerAndroidLibBinding")]
		void OnBaseContextAttached (global::Android.Content.Context? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.entry']/interface[@name='ApplicationLifeCycle']/method[@name='onConfigurationChanged' and count(parameter)=1 and parameter[1][@type='android.content.res.Configuration']]"
		[global::Android.Runtime.Register ("onConfigurationChanged", "(Landroid/content/res/Configuration;)V", "GetOnConfigurationChanged_Landroid_content_res_Configuration_Handler:Com.Tencent.Tinker.Entry.IApplicationLifeCycleInvoker, TinkerAndroidLibBinding")]
		void OnConfigurationChanged (global::Android.Content.Res.Configuration? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.entry']/interface[@name='ApplicationLifeCycle']/method[@name='onCreate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onCreate", "()V", "GetOnCreateHandler:Com.Tencent.Tinker.Entry.IApplicationLifeCycleInvoker, TinkerAndroidLibBinding")]
		void OnCreate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.entry']/interface[@name='ApplicationLifeCycle']/method[@name='onLowMemory' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onLowMemory", "()V", "GetOnLowMemoryHandler:Com.Tencent.Tinker.Entry.IApplicationLifeCycleInvoker, TinkerAndroidLibBinding")]
		void OnLowMemory ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.entry']/interface[@name='ApplicationLifeCycle']/method[@name='onTerminate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onTerminate", "()V", "GetOnTerminateHandler:Com.Tencent.Tinker.Entry.IApplicationLifeCycleInvoker, TinkerAndroidLibBinding")]
		void OnTerminate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.entry']/interface[@name='ApplicationLifeCycle']/method[@name='onTrimMemory' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onTrimMemory", "(I)V", "GetOnTrimMemory_IHandler:Com.Tencent.Tinker.Entry.IApplicationLifeCycleInvoker, TinkerAndroidLibBinding")]
		void OnTrimMemory (int p0);

	}

	/// <summary>
	/// DoNotGenerateAcw binds this class to the existing Java interface name rather than creating a
	/// Java class for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/tinker/entry/ApplicationLifeCycle", DoNotGenerateAcw=true)]
	internal class IApplicationLifeCycleInvoker : global::Java.Lang.Object, IApplicationLifeCycle {

		/// <summary>
		/// Keyed to the interface itself, so java_class_ref is the interface class, not the wrapped
		/// object's concrete class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/entry/ApplicationLifeCycle", typeof (IApplicationLifeCycleInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the concrete class of the wrapped instance held in class_ref, not the
			// interface handle.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global reference to the wrapped object's runtime class, set in the constructor and
		/// released in Dispose. The method IDs below are looked up against it.
		/// </summary>
		nint class_ref;

		// This immutable handle is used to keep the delegate alive
		static Delegate cb_onBaseContextAttached_Landroid_content_Context_;
		/// <summary>
		/// Cached method ID, zero until the first OnBaseContextAttached call. It is stored per
		/// instance because each instance's class_ref can be a different class. The other id_
		/// fields follow the same rule.
		/// </summary>
		IntPtr id_onBaseContextAttached_Landroid_content_Context_;

		// This immutable handle is used to keep the delegate alive
		static Delegate cb_onConfigurationChanged_Landroid_content_res_Configuration_;
		IntPtr id_onConfigurationChanged_Landroid_content_res_Configuration_;

		// This immutable handle is used to keep the delegate alive
		static Delegate cb_onCreate;
		IntPtr id_onCreate;

		// This immutable handle is used to keep the delegate alive
		static Delegate cb_onLowMemory;
		IntPtr id_onLowMemory;

		// This immutable handle is used to keep the delegate alive
		static Delegate cb_onTerminate;
		IntPtr id_onTerminate;

		// This immutable handle is used to keep the delegate alive
		static Delegate cb_onTrimMemory_I;
		IntPtr id_onTrimMemory_I;

		public static IApplicationLifeCycle? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Returns the existing managed peer for handle when there is one, otherwise a wrapper.
			// transfer says whether the caller's reference is handed over.
			return global::Java.Lang.Object.GetObject<IApplicationLifeCycle> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base constructor call, before any field is set. An object that does
			// not implement the interface raises InvalidCastException, which names its Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tencent.tinker.entry.ApplicationLifeCycle"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is released before base.Dispose and then zeroed, so a second Dispose
			// does not delete it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IApplicationLifeCycleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global one, and the local is deleted so it does not stay
			// in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate GetOnBaseContextAttached_Landroid_content_Context_Handler ()
		{
			// Created once and stored in the static field, so every registration returns the same
			// delegate. The cast selects the delegate type that matches the n_ method's
			// parameters.
			if (cb_onBaseContextAttached_Landroid_content_Context_ == null)
				cb_onBaseContextAttached_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBaseContextAttached_Landroid_content_Context_);

			return cb_onBaseContextAttached_Landroid_content_Context_;
		}

		static void n_OnBaseContextAttached_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Java owns the incoming handles, so DoNotTransfer is used. The ! asserts a peer
			// exists for the receiver, while p0 stays null if Java passed null.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Entry.IApplicationLifeCycle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBaseContextAttached (p0);
		}

		public unsafe void OnBaseContextAttached (global::Android.Content.Context? p0)
		{
			// The first call pays for the lookup, and later calls reuse the cached ID.
			if (id_onBaseContextAttached_Landroid_content_Context_ == IntPtr.Zero)
				id_onBaseContextAttached_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "onBaseContextAttached", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			// A null Context is sent as IntPtr.Zero, which arrives in Java as null.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// A virtual JNI call on the wrapped object, so the Java override of its concrete class
			// runs.
			JNIEnv.CallVoidMethod  (Handle, id_onBaseContextAttached_Landroid_content_Context_, __args);
		}

		static Delegate GetOnConfigurationChanged_Landroid_content_res_Configuration_Handler ()
		{
			if (cb_onConfigurationChanged_Landroid_content_res_Configuration_ == null)
				cb_onConfigurationChanged_Landroid_content_res_Configuration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConfigurationChanged_Landroid_content_res_Configuration_);

			return cb_onConfigurationChanged_Landroid_content_res_Configuration_;
		}

		static void n_OnConfigurationChanged_Landroid_content_res_Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Same pattern as n_OnBaseContextAttached: the receiver is resolved without taking
			// ownership, and a null Java Configuration becomes null here.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Entry.IApplicationLifeCycle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Res.Configuration> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnConfigurationChanged (p0);
		}

		public unsafe void OnConfigurationChanged (global::Android.Content.Res.Configuration? p0)
		{
			// Resolved against class_ref, so the constructor must already have set it.
			if (id_onConfigurationChanged_Landroid_content_res_Configuration_ == IntPtr.Zero)
				id_onConfigurationChanged_Landroid_content_res_Configuration_ = JNIEnv.GetMethodID (class_ref, "onConfigurationChanged", "(Landroid/content/res/Configuration;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onConfigurationChanged_Landroid_content_res_Configuration_, __args);
		}

		static Delegate GetOnCreateHandler ()
		{
			if (cb_onCreate == null)
				cb_onCreate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCreate);
			return cb_onCreate;
		}

		static void n_OnCreate (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed implementation behind the Java receiver and calls its OnCreate.
			// There is no argument to convert.
			global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Entry.IApplicationLifeCycle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnCreate ();
		}

		public void OnCreate ()
		{
			// A no-argument method needs no argument array, so the call takes only the handle and
			// the ID.
			if (id_onCreate == IntPtr.Zero)
				id_onCreate = JNIEnv.GetMethodID (class_ref, "onCreate", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onCreate);
		}

		static Delegate GetOnLowMemoryHandler ()
		{
			if (cb_onLowMemory == null)
				cb_onLowMemory = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnLowMemory);
			return cb_onLowMemory;
		}

		static void n_OnLowMemory (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards the Java onLowMemory call to the managed peer found for native__this.
			global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Entry.IApplicationLifeCycle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnLowMemory ();
		}

		public void OnLowMemory ()
		{
			if (id_onLowMemory == IntPtr.Zero)
				id_onLowMemory = JNIEnv.GetMethodID (class_ref, "onLowMemory", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onLowMemory);
		}

		static Delegate GetOnTerminateHandler ()
		{
			if (cb_onTerminate == null)
				cb_onTerminate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnTerminate);
			return cb_onTerminate;
		}

		static void n_OnTerminate (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards the Java onTerminate call to the managed peer found for native__this.
			global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Entry.IApplicationLifeCycle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnTerminate ();
		}

		public void OnTerminate ()
		{
			if (id_onTerminate == IntPtr.Zero)
				id_onTerminate = JNIEnv.GetMethodID (class_ref, "onTerminate", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onTerminate);
		}

		static Delegate GetOnTrimMemory_IHandler ()
		{
			// The cast picks a delegate type whose third parameter is a JNI int, matching
			// n_OnTrimMemory_I.
			if (cb_onTrimMemory_I == null)
				cb_onTrimMemory_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnTrimMemory_I);

			return cb_onTrimMemory_I;
		}

		/// <summary>
		/// The int level arrives as a plain value, so unlike the object callbacks nothing has to be
		/// looked up.
		/// </summary>
		static void n_OnTrimMemory_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Entry.IApplicationLifeCycle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnTrimMemory (p0);
		}

		public unsafe void OnTrimMemory (int p0)
		{
			if (id_onTrimMemory_I == IntPtr.Zero)
				id_onTrimMemory_I = JNIEnv.GetMethodID (class_ref, "onTrimMemory", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The primitive is copied straight into the JValue, with no handle or null case.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onTrimMemory_I, __args);
		}

	}

}

/*
 * Makes a Java Handler message interceptor usable from .NET as a managed peer that derives from
 * Interceptor and wraps an Android Handler together with a MessageHandler. Calls made from C#
 * cross into Java through the JNI method invocations on _members. Calls made from Java into
 * overridden methods come back through the static n_* callbacks, which the Register attributes
 * reach via the Get*Handler delegate factories. FetchTarget and Inject adapt the base class's
 * Java.Lang.Object-typed hooks to the Handler.ICallback-typed RawFetchTarget and RawInject. The
 * nested invoker lets a Java object that implements MessageHandler be called through
 * IMessageHandler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Loader.Hotplug.Interceptor
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.loader.hotplug.interceptor']/class[@name='HandlerMessageInterceptor']"
	[global::Android.Runtime.Register ("com/tencent/tinker/loader/hotplug/interceptor/HandlerMessageInterceptor", DoNotGenerateAcw=true)]
	public class HandlerMessageInterceptor : global::Com.Tencent.Tinker.Loader.Hotplug.Interceptor.Interceptor {

		/// <summary>
		/// The `as` cast turns the ICallback from RawFetchTarget into null if that callback object
		/// is not a Java.Lang.Object.
		/// </summary>
		protected override global::Java.Lang.Object FetchTarget ()
		{
			return RawFetchTarget () as global::Java.Lang.Object;
		}

		/// <summary>
		/// If p0 is not a Handler.ICallback, the `as` cast yields null, and RawInject then passes a
		/// null reference to Java.
		/// </summary>
		protected override void Inject (global::Java.Lang.Object p0)
		{
			RawInject (p0 as global::Android.OS.Handler.ICallback);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.tinker.loader.hotplug.interceptor']/interface[@name='HandlerMessageInterceptor.MessageHandler']"
		[Register ("com/tencent/tinker/loader/hotplug/interceptor/HandlerMessageInterceptor$MessageHandler", "", "Com.Tencent.Tinker.Loader.Hotplug.Interceptor.HandlerMessageInterceptor/IMessageHandlerInvoker")]
		public interface IMessageHandler : IJavaObject, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.hotplug.interceptor']/interface[@name='HandlerMessageInterceptor.MessageHandler']/method[@name='handleMessage' and count(parameter)=1 and parameter[1][@type='android.os.Message']]"
			[global::Android.Runtime.Register ("handleMessage", "(Landroid/os/Message;)Z", "GetHandleMessage_Landroid_os_Message_Handler:Com.Tencent.Tinker.Loader.Hotplug.Interceptor.HandlerMessageInterceptor/IMessageHandlerInvoker, TinkerAndroidLoaderBinding")]
			bool HandleMessage (global::Android.OS.Message? p0);
		}

		/// <summary>
		/// Wraps Java objects that implement MessageHandler but have no managed implementation, so
		/// that HandleMessage calls go back to Java through JNI; DoNotGenerateAcw keeps a Java-side
		/// wrapper class from being produced for it.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/tinker/loader/hotplug/interceptor/HandlerMessageInterceptor$MessageHandler", DoNotGenerateAcw=true)]
		internal class IMessageHandlerInvoker : global::Java.Lang.Object, global::Com.Tencent.Tinker.Loader.Hotplug.Interceptor.HandlerMessageInterceptor.IMessageHandler {
			/// <summary>
			/// Keyed by the Java interface name; its JniPeerType supplies the interface class
			/// handle that Validate checks against.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/loader/hotplug/interceptor/HandlerMessageInterceptor$MessageHandler", typeof (IMessageHandlerInvoker));

			/// <summary>
			/// The interface's class handle, as opposed to class_ref, which is the concrete class
			/// of one wrapped instance.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Returns the wrapped object's runtime class rather than the interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object; the constructor
			/// sets it, HandleMessage uses it to look up the method ID, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			public static HandlerMessageInterceptor.IMessageHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<HandlerMessageInterceptor.IMessageHandler> (handle, transfer)!;
			}

			/// <summary>
			/// Runs inside the constructor initializer, before the base constructor, so a handle
			/// whose object does not implement the interface throws InvalidCastException before any
			/// peer is created.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.tencent.tinker.loader.hotplug.interceptor.HandlerMessageInterceptor.MessageHandler"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deleting the global reference and then zeroing the field means a second Dispose
				// skips the delete instead of releasing the reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IMessageHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is only valid in the current JNI
				// frame. It is promoted to a global reference so class_ref stays valid later, and
				// the local one is deleted right away.
				var lrefClass = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (lrefClass);
				JNIEnv.DeleteLocalRef (lrefClass);
			}

			static Delegate? cb_handleMessage_Landroid_os_Message_;
#pragma warning disable 0169
			/// <summary>
			/// Named in IMessageHandler's Register attribute; the runtime calls it when binding
			/// Java's handleMessage to a managed implementation. The delegate is created on first
			/// request and cached in the static field.
			/// </summary>
			static Delegate GetHandleMessage_Landroid_os_Message_Handler ()
			{
				if (cb_handleMessage_Landroid_os_Message_ == null)
					cb_handleMessage_Landroid_os_Message_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HandleMessage_Landroid_os_Message_);
				return cb_handleMessage_Landroid_os_Message_;
			}

			/// <summary>
			/// Entry point from Java: the peers for the receiver and the Message are looked up with
			/// DoNotTransfer because the JNI caller still owns those references, and the bool goes
			/// back as the jboolean result.
			/// </summary>
			static bool n_HandleMessage_Landroid_os_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				HandlerMessageInterceptor.IMessageHandler __this = global::Java.Lang.Object.GetObject<HandlerMessageInterceptor.IMessageHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.OS.Message? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Message> (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.HandleMessage (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID is looked up on class_ref on first call and then reused by this instance.
			/// </summary>
			IntPtr id_handleMessage_Landroid_os_Message_;
			public unsafe bool HandleMessage (global::Android.OS.Message? p0)
			{
				if (id_handleMessage_Landroid_os_Message_ == IntPtr.Zero)
					id_handleMessage_Landroid_os_Message_ = JNIEnv.GetMethodID (class_ref, "handleMessage", "(Landroid/os/Message;)Z");
				// One stack-allocated argument slot matches the single Message parameter in the
				// "(Landroid/os/Message;)Z" signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// CallBooleanMethod dispatches virtually, so the Java object's own handleMessage
				// runs.
				var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_handleMessage_Landroid_os_Message_, __args);
				return __rm;
			}

		}

		/// <summary>
		/// All JNI calls on this class go through InstanceMethods, which resolves method IDs from
		/// the "name.signature" strings passed to it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/loader/hotplug/interceptor/HandlerMessageInterceptor", typeof (HandlerMessageInterceptor));

		/// <summary>
		/// `new` hides the base class's class_ref, so this member yields this class's own Java
		/// handle.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object has to be represented in managed code; ownership of
		/// javaReference follows transfer.
		/// </summary>
		protected HandlerMessageInterceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.hotplug.interceptor']/class[@name='HandlerMessageInterceptor']/constructor[@name='HandlerMessageInterceptor' and count(parameter)=2 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='com.tencent.tinker.loader.hotplug.interceptor.HandlerMessageInterceptor.MessageHandler']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Handler;Lcom/tencent/tinker/loader/hotplug/interceptor/HandlerMessageInterceptor$MessageHandler;)V", "")]
		public unsafe HandlerMessageInterceptor (global::Android.OS.Handler target, Com.Tencent.Tinker.Loader.Hotplug.Interceptor.HandlerMessageInterceptor.IMessageHandler messageHandler) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this peer is already bound to a Java object, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two slots, one per constructor parameter; a null target or messageHandler is
				// passed as a zero handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((target == null) ? IntPtr.Zero : ((global::Java.Lang.Object) target).Handle);
				__args [1] = new JniArgumentValue ((messageHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) messageHandler).Handle);
				// GetType() is passed so that a managed subclass gets an instance of its own Java
				// type. SetHandle binds this peer between StartCreateInstance and
				// FinishCreateInstance, so the peer is registered before the constructor call
				// completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Handler;Lcom/tencent/tinker/loader/hotplug/interceptor/HandlerMessageInterceptor$MessageHandler;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Handler;Lcom/tencent/tinker/loader/hotplug/interceptor/HandlerMessageInterceptor$MessageHandler;)V", this, __args);
			} finally {
				// Keeps the argument peers alive until the JNI call has finished with their
				// handles.
				GC.KeepAlive (target);
				GC.KeepAlive (messageHandler);
			}
		}

		static Delegate? cb_decorate_Landroid_os_Handler_Callback_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by Decorate's Register attribute; it lazily creates and caches the delegate
		/// Java uses to reach a managed override.
		/// </summary>
		static Delegate GetDecorate_Landroid_os_Handler_Callback_Handler ()
		{
			if (cb_decorate_Landroid_os_Handler_Callback_ == null)
				cb_decorate_Landroid_os_Handler_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Decorate_Landroid_os_Handler_Callback_);
			return cb_decorate_Landroid_os_Handler_Callback_;
		}

		/// <summary>
		/// Called from Java when decorate runs on a managed subclass. The returned callback becomes
		/// a new local JNI handle, which the Java caller receives as the return value.
		/// </summary>
		static IntPtr n_Decorate_Landroid_os_Handler_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			HandlerMessageInterceptor __this = global::Java.Lang.Object.GetObject<HandlerMessageInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Handler.ICallback? __callback = global::Java.Lang.Object.GetObject<global::Android.OS.Handler.ICallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Decorate (__callback));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.hotplug.interceptor']/class[@name='HandlerMessageInterceptor']/method[@name='decorate' and count(parameter)=1 and parameter[1][@type='android.os.Handler.Callback']]"
		[global::Android.Runtime.Register ("decorate", "(Landroid/os/Handler$Callback;)Landroid/os/Handler$Callback;", "GetDecorate_Landroid_os_Handler_Callback_Handler")]
		protected virtual unsafe global::Android.OS.Handler.ICallback? Decorate (global::Android.OS.Handler.ICallback? callback)
		{
			// The virtual invocation lets a Java-side override of decorate run. The local
			// reference returned is handed to GetObject with TransferLocalRef, so the managed
			// wrapper takes ownership of it.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decorate.(Landroid/os/Handler$Callback;)Landroid/os/Handler$Callback;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler.ICallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the callback peer alive until Java has finished using its handle.
				GC.KeepAlive (callback);
			}
		}

		static Delegate? cb_fetchTarget;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by RawFetchTarget's Register attribute; it caches the delegate that routes
		/// Java's fetchTarget to n_RawFetchTarget.
		/// </summary>
		static Delegate GetRawFetchTargetHandler ()
		{
			if (cb_fetchTarget == null)
				cb_fetchTarget = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_RawFetchTarget);
			return cb_fetchTarget;
		}

		/// <summary>
		/// Converts the managed override's result into a local JNI handle returned to Java.
		/// </summary>
		static IntPtr n_RawFetchTarget (IntPtr jnienv, IntPtr native__this)
		{
			HandlerMessageInterceptor __this = global::Java.Lang.Object.GetObject<HandlerMessageInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RawFetchTarget ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.hotplug.interceptor']/class[@name='HandlerMessageInterceptor']/method[@name='fetchTarget' and count(parameter)=0]"
		[global::Android.Runtime.Register ("fetchTarget", "()Landroid/os/Handler$Callback;", "GetRawFetchTargetHandler")]
		protected virtual unsafe global::Android.OS.Handler.ICallback RawFetchTarget ()
		{
			// Passes no argument array, matching the "()" signature, and transfers the returned
			// local reference to the wrapper.
			return global::Java.Lang.Object.GetObject<global::Android.OS.Handler.ICallback> (_members.InstanceMethods.InvokeVirtualObjectMethod ("fetchTarget.()Landroid/os/Handler$Callback;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_inject_Landroid_os_Handler_Callback_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by RawInject's Register attribute; it caches the delegate that routes Java's
		/// inject to n_RawInject.
		/// </summary>
		static Delegate GetRawInject_Landroid_os_Handler_Callback_Handler ()
		{
			if (cb_inject_Landroid_os_Handler_Callback_ == null)
				cb_inject_Landroid_os_Handler_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RawInject_Landroid_os_Handler_Callback_);
			return cb_inject_Landroid_os_Handler_Callback_;
		}

		/// <summary>
		/// The decorated callback is looked up without transfer because the reference belongs to
		/// the Java caller.
		/// </summary>
		static void n_RawInject_Landroid_os_Handler_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_decorated)
		{
			HandlerMessageInterceptor __this = global::Java.Lang.Object.GetObject<HandlerMessageInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Handler.ICallback? __decorated = global::Java.Lang.Object.GetObject<global::Android.OS.Handler.ICallback> (native_decorated, JniHandleOwnership.DoNotTransfer);
			__this.RawInject (__decorated);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.hotplug.interceptor']/class[@name='HandlerMessageInterceptor']/method[@name='inject' and count(parameter)=1 and parameter[1][@type='android.os.Handler.Callback']]"
		[global::Android.Runtime.Register ("inject", "(Landroid/os/Handler$Callback;)V", "GetRawInject_Landroid_os_Handler_Callback_Handler")]
		protected virtual unsafe void RawInject (global::Android.OS.Handler.ICallback? decorated)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null decorated callback is sent to Java as a zero handle.
				__args [0] = new JniArgumentValue ((decorated == null) ? IntPtr.Zero : ((global::Java.Lang.Object) decorated).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("inject.(Landroid/os/Handler$Callback;)V", this, __args);
			} finally {
				GC.KeepAlive (decorated);
			}
		}
	}
}

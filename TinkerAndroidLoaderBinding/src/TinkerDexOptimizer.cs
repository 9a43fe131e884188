/*
 * Exposes the Java dex optimizer class to .NET: two static OptimizeAll overloads pack a context, a
 * collection of dex files, an output directory, flags and an optional callback into JNI argument
 * slots, call the matching Java static method and return its boolean. The callback interface is
 * crossed in both directions. A managed implementation is handed to Java by its handle, and when
 * Java calls onStart, onFailed or onSuccess on it, the static n_ methods find the managed object
 * and forward the call. IResultCallbackInvoker wraps a Java-only callback so managed code can call
 * it, resolving method IDs lazily against the object's own runtime class.
 */
using Android.Runtime;
using Com.Tencent.Tinker.Loader;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Com.Tencent.Tinker.Loader
{
	/// <summary>
	/// <para>Dex optimization.</para>
	/// </summary>
	/// <remarks>
	///   <para>Dex optimization.</para>
	/// </remarks>
	[global::Android.Runtime.Register("com/tencent/tinker/loader/TinkerDexOptimizer", DoNotGenerateAcw = true)]
	public sealed class TinkerDexOptimizer : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class lookup and method caches for the Java class; every constructor and
		/// static call below goes through it, keyed by method name plus JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members =				new XAPeerMembers ("com/tencent/tinker/loader/TinkerDexOptimizer", typeof (TinkerDexOptimizer));
		/// <summary>
		/// Returns the class handle owned by the member table; no new reference is created here, so
		/// callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object machinery at this type's member table rather than a
		/// base class's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime this binding's Java class and managed
		/// type when it decides how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this peer takes ownership of
		/// javaReference.
		/// </summary>
		internal TinkerDexOptimizer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe TinkerDexOptimizer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java constructed the object and activated this managed
			// peer, and then no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets the runtime choose the Java class to construct for the
				// actual managed type.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The new object comes back as a local reference, and TransferLocalRef gives it to
				// this peer, so the constructor must not delete it.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction for the handle set just above; the start, set and finish
				// steps must stay in this order.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// <para>optimize all the dex files in the specified list</para>
		///  <para><c> return</c>: true if success</para>
		/// </summary>
		/// <remarks>
		///   <para>optimize all the dex files in the specified list</para>
		///  <para>return<c> true if success</c></para>
		/// </remarks>
		[Register ("optimizeAll", "(Landroid/content/Context;Ljava/util/Collection;Ljava/io/File;ZZLjava/lang/String;Lcom/tencent/tinker/loader/TinkerDexOptimizer$ResultCallback;)Z", "")]
		public unsafe static bool OptimizeAll (global::Android.Content.Context? context, global::System.Collections.Generic.ICollection<global::Java.IO.File>? dexFiles, global::Java.IO.File? optimizedDir, bool useInterpretMode, bool useDLC, string? targetISA, global::Com.Tencent.Tinker.Loader.TinkerDexOptimizer.IResultCallback? cb)
		{
			// Converts the managed collection into a Java collection local reference, which the
			// finally block deletes.
			IntPtr local_dexFiles = global::Android.Runtime.JavaCollection<global::Java.IO.File>.ToLocalJniHandle (dexFiles);
			// targetISA becomes a new Java string local reference, also freed in the finally
			// block.
			IntPtr local_targetISA = JNIEnv.NewString (targetISA);
			try {
				// Seven slots follow the JNI signature in order, with the two booleans in slots 3
				// and 4; a null managed object is sent as a zero handle, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (local_dexFiles);
				__args [2] = new JniArgumentValue ((optimizedDir == null) ? IntPtr.Zero : ((global::Java.Lang.Object) optimizedDir).Handle);
				__args [3] = new JniArgumentValue (useInterpretMode);
				__args [4] = new JniArgumentValue (useDLC);
				__args [5] = new JniArgumentValue (local_targetISA);
				__args [6] = new JniArgumentValue ((cb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cb).Handle);
				// The lookup key is name plus signature and must stay in step with the Register
				// attribute, or the method lookup fails.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("optimizeAll.(Landroid/content/Context;Ljava/util/Collection;Ljava/io/File;ZZLjava/lang/String;Lcom/tencent/tinker/loader/TinkerDexOptimizer$ResultCallback;)Z", __args);
				return __rm;
			} finally {
				// Runs even when the Java call throws, so neither local reference outlives the
				// call.
				JNIEnv.DeleteLocalRef (local_dexFiles);
				JNIEnv.DeleteLocalRef (local_targetISA);
				// Keeps the managed peers, and so their Java handles, reachable until Java has
				// finished using them.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (dexFiles);
				global::System.GC.KeepAlive (optimizedDir);
				global::System.GC.KeepAlive (cb);
			}
		}

		/// <summary>
		/// Shorter overload that calls a separate Java method without the interpret-mode flag and
		/// target ISA; its five slots are context, files, directory, useDLC and callback.
		/// </summary>
		[Register ("optimizeAll", "(Landroid/content/Context;Ljava/util/Collection;Ljava/io/File;ZLcom/tencent/tinker/loader/TinkerDexOptimizer$ResultCallback;)Z", "")]
		public unsafe static bool OptimizeAll (global::Android.Content.Context? context, global::System.Collections.Generic.ICollection<global::Java.IO.File>? dexFiles, global::Java.IO.File? optimizedDir, bool useDLC, global::Com.Tencent.Tinker.Loader.TinkerDexOptimizer.IResultCallback? cb)
		{
			// Same conversion and cleanup as the longer overload, but there is no string to free.
			IntPtr local_dexFiles = global::Android.Runtime.JavaCollection<global::Java.IO.File>.ToLocalJniHandle (dexFiles);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (local_dexFiles);
				__args [2] = new JniArgumentValue ((optimizedDir == null) ? IntPtr.Zero : ((global::Java.Lang.Object) optimizedDir).Handle);
				__args [3] = new JniArgumentValue (useDLC);
				__args [4] = new JniArgumentValue ((cb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cb).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("optimizeAll.(Landroid/content/Context;Ljava/util/Collection;Ljava/io/File;ZLcom/tencent/tinker/loader/TinkerDexOptimizer$ResultCallback;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (local_dexFiles);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (dexFiles);
				global::System.GC.KeepAlive (optimizedDir);
				global::System.GC.KeepAlive (cb);
			}
		}

		/// <summary>
		/// The third Register argument names the invoker type used when a Java object that
		/// implements this interface must be seen from managed code.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/tinker/loader/TinkerDexOptimizer$ResultCallback", "", "Com.Tencent.Tinker.Loader.TinkerDexOptimizer/IResultCallbackInvoker")]
		public interface IResultCallback : IJavaObject, IDisposable {

			/// <summary>
			/// Each member's Register names a getter in IResultCallbackInvoker whose delegate is
			/// bound to the Java method, so Java calls reach a managed implementation.
			/// </summary>
			[global::Android.Runtime.Register ("onFailed", "(Ljava/io/File;Ljava/io/File;Ljava/lang/Throwable;)V", "GetOnFailed_Ljava_io_File_Ljava_io_File_Ljava_lang_Throwable_Handler:Com.Tencent.Tinker.Loader.TinkerDexOptimizer/IResultCallbackInvoker, TinkerAndroidLoaderBinding")]
			void OnFailed (global::Java.IO.File? p0, global::Java.IO.File? p1, global::Java.Lang.Throwable? p2);

			[global::Android.Runtime.Register ("onStart", "(Ljava/io/File;Ljava/io/File;)V", "GetOnStart_Ljava_io_File_Ljava_io_File_Handler:Com.Tencent.Tinker.Loader.TinkerDexOptimizer/IResultCallbackInvoker, TinkerAndroidLoaderBinding")]
			void OnStart (global::Java.IO.File? p0, global::Java.IO.File? p1);

			[global::Android.Runtime.Register ("onSuccess", "(Ljava/io/File;Ljava/io/File;Ljava/io/File;)V", "GetOnSuccess_Ljava_io_File_Ljava_io_File_Ljava_io_File_Handler:Com.Tencent.Tinker.Loader.TinkerDexOptimizer/IResultCallbackInvoker, TinkerAndroidLoaderBinding")]
			void OnSuccess (global::Java.IO.File? p0, global::Java.IO.File? p1, global::Java.IO.File? p2);

		}

		/// <summary>
		/// Managed proxy for a Java object that implements ResultCallback without a managed peer of
		/// its own; each call goes straight to Java through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/tinker/loader/TinkerDexOptimizer$ResultCallback", DoNotGenerateAcw = true)]
		internal class IResultCallbackInvoker : global::Java.Lang.Object, IResultCallback {
			/// <summary>
			/// Member table keyed to the interface class, used by Validate and JniPeerMembers.
			/// </summary>
			static readonly JniPeerMembers _members =				new XAPeerMembers ("com/tencent/tinker/loader/TinkerDexOptimizer$ResultCallback", typeof (IResultCallbackInvoker));

			/// <summary>
			/// Global reference to the wrapped object's concrete Java class, created in the
			/// constructor and deleted in Dispose; method IDs are resolved against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface class, owned by the member table, used for the instance-of check.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				[EditorBrowsable (EditorBrowsableState.Advanced)]
				get { return _members; }
			}

			/// <summary>
			/// Reports the concrete class held in class_ref rather than the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				[EditorBrowsable (EditorBrowsableState.Advanced)]
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				[EditorBrowsable (EditorBrowsableState.Advanced)]
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed object for handle through the runtime lookup; transfer decides
			/// ownership of the reference.
			/// </summary>
			public static IResultCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IResultCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs as the base constructor argument, so a handle of the wrong type is rejected
			/// before any peer holds it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.tencent.tinker.loader.TinkerDexOptimizer.ResultCallback"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference once; zeroing it makes a repeated Dispose skip the
			/// delete before the base releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle, lets the base take it according to transfer, then pins the
			/// object's class.
			/// </summary>
			public IResultCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is promoted to a global one so
				// it outlives this JNI frame; the local one is then deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached in a static field so the delegate is built once and stays referenced while
			/// Java holds the native binding.
			/// </summary>
			static Delegate? cb_onFailed_Ljava_io_File_Ljava_io_File_Ljava_lang_Throwable_;
			static Delegate GetOnFailed_Ljava_io_File_Ljava_io_File_Ljava_lang_Throwable_Handler ()
			{
				// Built on the first request and reused after that.
				if (cb_onFailed_Ljava_io_File_Ljava_io_File_Ljava_lang_Throwable_ == null)
					cb_onFailed_Ljava_io_File_Ljava_io_File_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnFailed_Ljava_io_File_Ljava_io_File_Ljava_lang_Throwable_);
				return cb_onFailed_Ljava_io_File_Ljava_io_File_Ljava_lang_Throwable_;
			}

			/// <summary>
			/// Java enters here when onFailed is called on an object backed by a managed
			/// implementation: native__this is mapped to that object, each argument is wrapped, and
			/// the call is forwarded.
			/// </summary>
			static void n_OnFailed_Ljava_io_File_Ljava_io_File_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				// DoNotTransfer because these references belong to the calling Java frame; the !
				// asserts that the lookup yields a peer.
				global::Com.Tencent.Tinker.Loader.TinkerDexOptimizer.IResultCallback __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.TinkerDexOptimizer.IResultCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A zero handle gives a null argument.
				global::Java.IO.File? p0 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Java.IO.File? p1 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Throwable? p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnFailed (p0, p1, p2);
			}

			/// <summary>
			/// Method ID cached per invoker instance after the first call; it is valid for
			/// class_ref.
			/// </summary>
			IntPtr id_onFailed_Ljava_io_File_Ljava_io_File_Ljava_lang_Throwable_;
			public unsafe void OnFailed (global::Java.IO.File? p0, global::Java.IO.File? p1, global::Java.Lang.Throwable? p2)
			{
				// Looked up by name and signature against the concrete class, so the call reaches
				// its implementation.
				if (id_onFailed_Ljava_io_File_Ljava_io_File_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_onFailed_Ljava_io_File_Ljava_io_File_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onFailed", "(Ljava/io/File;Ljava/io/File;Ljava/lang/Throwable;)V");
				// Slots follow parameter order, and null arguments are sent as zero handles.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : p2.Handle);
				// Calls onFailed on the wrapped Java object's handle.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFailed_Ljava_io_File_Ljava_io_File_Ljava_lang_Throwable_, __args);
			}

			static Delegate? cb_onStart_Ljava_io_File_Ljava_io_File_;
			static Delegate GetOnStart_Ljava_io_File_Ljava_io_File_Handler ()
			{
				// Same build-once delegate pattern as for onFailed.
				if (cb_onStart_Ljava_io_File_Ljava_io_File_ == null)
					cb_onStart_Ljava_io_File_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnStart_Ljava_io_File_Ljava_io_File_);
				return cb_onStart_Ljava_io_File_Ljava_io_File_;
			}

			/// <summary>
			/// Forwards Java's onStart and its two files to the managed implementation.
			/// </summary>
			static void n_OnStart_Ljava_io_File_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Tencent.Tinker.Loader.TinkerDexOptimizer.IResultCallback __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.TinkerDexOptimizer.IResultCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.IO.File? p0 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Java.IO.File? p1 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnStart (p0, p1);
			}

			IntPtr id_onStart_Ljava_io_File_Ljava_io_File_;
			public unsafe void OnStart (global::Java.IO.File? p0, global::Java.IO.File? p1)
			{
				// Looked up on the first call only and reused afterwards.
				if (id_onStart_Ljava_io_File_Ljava_io_File_ == IntPtr.Zero)
					id_onStart_Ljava_io_File_Ljava_io_File_ = JNIEnv.GetMethodID (class_ref, "onStart", "(Ljava/io/File;Ljava/io/File;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStart_Ljava_io_File_Ljava_io_File_, __args);
			}

			static Delegate? cb_onSuccess_Ljava_io_File_Ljava_io_File_Ljava_io_File_;
			static Delegate GetOnSuccess_Ljava_io_File_Ljava_io_File_Ljava_io_File_Handler ()
			{
				// Built on the first request and kept for later ones.
				if (cb_onSuccess_Ljava_io_File_Ljava_io_File_Ljava_io_File_ == null)
					cb_onSuccess_Ljava_io_File_Ljava_io_File_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnSuccess_Ljava_io_File_Ljava_io_File_Ljava_io_File_);
				return cb_onSuccess_Ljava_io_File_Ljava_io_File_Ljava_io_File_;
			}

			/// <summary>
			/// Forwards onSuccess; all three arguments are files, and zero handles arrive as null.
			/// </summary>
			static void n_OnSuccess_Ljava_io_File_Ljava_io_File_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::Com.Tencent.Tinker.Loader.TinkerDexOptimizer.IResultCallback __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.TinkerDexOptimizer.IResultCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.IO.File? p0 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Java.IO.File? p1 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Java.IO.File? p2 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnSuccess (p0, p1, p2);
			}

			IntPtr id_onSuccess_Ljava_io_File_Ljava_io_File_Ljava_io_File_;
			public unsafe void OnSuccess (global::Java.IO.File? p0, global::Java.IO.File? p1, global::Java.IO.File? p2)
			{
				// Same lazy method ID lookup against class_ref as the other two calls.
				if (id_onSuccess_Ljava_io_File_Ljava_io_File_Ljava_io_File_ == IntPtr.Zero)
					id_onSuccess_Ljava_io_File_Ljava_io_File_Ljava_io_File_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Ljava/io/File;Ljava/io/File;Ljava/io/File;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Sends the three file handles in parameter order to the wrapped Java object.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSuccess_Ljava_io_File_Ljava_io_File_Ljava_io_File_, __args);
			}

		}
	}
}

/*
 * Exposes the Java class ApplicationLike to C# as an abstract peer type whose lifecycle and
 * context methods C# subclasses can override. Each overridable member has two halves: a public
 * virtual wrapper that calls the Java method through the cached JniPeerMembers in _members, and a
 * static n_ callback that lets Java calls reach the managed override. The runtime obtains that
 * callback from the Get...Handler method named in the member's Register attribute. Object
 * arguments cross as JNI handles, with null sent as IntPtr.Zero, and GetObject adopts returned
 * local references. The six-argument constructor creates and binds a new Java instance, while
 * ApplicationLikeInvoker wraps Java instances that arrive without a known managed subclass.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Entry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.entry']/class[@name='ApplicationLike']"
	[Register ("com/tencent/tinker/entry/ApplicationLike", DoNotGenerateAcw=true)]
	public abstract class ApplicationLike : Java.Lang.Object, IApplicationLifeCycle {
		/// <summary>
		/// Shared by every wrapper below: it resolves the Java class once and looks up method IDs
		/// by the "name.signature" strings passed to InstanceMethods, so each string must match the
		/// Java declaration exactly or the lookup fails at call time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/entry/ApplicationLike", typeof (ApplicationLike));

		/// <summary>
		/// Raw JNI class handle for the bound Java class, for internal code that needs a jclass; it
		/// reads the same peer type as ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning _members here is what lets the base Java.Lang.Object machinery find this
		/// class's method table instead of its own.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The JNI class handle the runtime uses as the boundary between the bound Java class and
		/// managed subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; ApplicationLikeInvoker overrides it to report its
		/// own type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer says whether
		/// this wrapper takes over the given reference. ApplicationLikeInvoker and Java-side
		/// activation come through here.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "This is a generated constructor")]
		protected ApplicationLike (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate, created on first request and reused afterwards; the same lazy
		/// pattern backs every cb_ field in this class.
		/// </summary>
		static Delegate? cb_getApplication;
#pragma warning disable 0169
#pragma warning restore 0169

		/// <summary>
		/// The Register attribute on Application names this method, so the runtime calls it when
		/// registering the Java override of getApplication. The check and the assignment are not
		/// synchronized, so two threads asking at once could each build a delegate, and only the
		/// last one is kept.
		/// </summary>
		static Delegate GetGetApplicationHandler ()
		{
			if (cb_getApplication == null)
				cb_getApplication = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplication);
			return cb_getApplication;
		}

		/// <summary>
		/// Entry point for Java calls to getApplication: it finds the managed peer for
		/// native__this, reads the virtual Application property (a C# override if there is one),
		/// and returns a new local reference that Java then owns.
		/// </summary>
		static IntPtr n_GetApplication (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because Java still owns native__this; the null-forgiving operator
			// assumes a managed peer already exists for that object.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Application);
		}

		/// <summary>
		/// Calls getApplication on the Java object. When this is a managed subclass, JniPeerMembers
		/// makes the call non-virtually against this class, so an override that reads
		/// base.Application does not loop back into itself.
		/// </summary>
		public virtual unsafe Android.App.Application? Application {
			[Register ("getApplication", "()Landroid/app/Application;", "GetGetApplicationHandler")]
			get {
				// "()" means no parameters and "Landroid/app/Application;" is the return type in
				// JNI signature form.
				const string __id = "getApplication.()Landroid/app/Application;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to GetObject, which
					// releases it, so nothing else may delete __rm.
					return Java.Lang.Object.GetObject<Android.App.Application> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getApplicationStartElapsedTime;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetGetApplicationStartElapsedTimeHandler ()
		{
			if (cb_getApplicationStartElapsedTime == null)
				cb_getApplicationStartElapsedTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetApplicationStartElapsedTime);
			return cb_getApplicationStartElapsedTime;
		}

		static long n_GetApplicationStartElapsedTime (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ApplicationStartElapsedTime;
		}

		/// <summary>
		/// "()J" in the signature marks a Java long return with no arguments. The value comes back
		/// as a C# long with no conversion; Java callers reach an override through
		/// n_GetApplicationStartElapsedTime.
		/// </summary>
		public virtual unsafe long ApplicationStartElapsedTime {
			[Register ("getApplicationStartElapsedTime", "()J", "GetGetApplicationStartElapsedTimeHandler")]
			get {
				const string __id = "getApplicationStartElapsedTime.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getApplicationStartMillisTime;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetGetApplicationStartMillisTimeHandler ()
		{
			if (cb_getApplicationStartMillisTime == null)
				cb_getApplicationStartMillisTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetApplicationStartMillisTime);
			return cb_getApplicationStartMillisTime;
		}

		static long n_GetApplicationStartMillisTime (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ApplicationStartMillisTime;
		}

		/// <summary>
		/// Same path as ApplicationStartElapsedTime, using the getApplicationStartMillisTime method
		/// ID.
		/// </summary>
		public virtual unsafe long ApplicationStartMillisTime {
			[Register ("getApplicationStartMillisTime", "()J", "GetGetApplicationStartMillisTimeHandler")]
			get {
				const string __id = "getApplicationStartMillisTime.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getAssets_Landroid_content_res_AssetManager_;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetGetAssets_Landroid_content_res_AssetManager_Handler ()
		{
			if (cb_getAssets_Landroid_content_res_AssetManager_ == null)
				cb_getAssets_Landroid_content_res_AssetManager_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAssets_Landroid_content_res_AssetManager_);
			return cb_getAssets_Landroid_content_res_AssetManager_;
		}

		/// <summary>
		/// Converts both handles to managed objects without taking ownership, forwards to the
		/// virtual GetAssets, and returns a fresh local reference. A null assetManager handle from
		/// Java arrives as a null argument.
		/// </summary>
		static IntPtr n_GetAssets_Landroid_content_res_AssetManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_assetManager)
		{
			Com.Tencent.Tinker.Entry.ApplicationLike __this = Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Android.Content.Res.AssetManager? assetManager = Java.Lang.Object.GetObject<Android.Content.Res.AssetManager> (native_assetManager, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetAssets (assetManager));
		}

		/// <summary>
		/// Passes assetManager to the Java getAssets and wraps the AssetManager it returns, which
		/// may be null.
		/// </summary>
		[Register ("getAssets", "(Landroid/content/res/AssetManager;)Landroid/content/res/AssetManager;", "GetGetAssets_Landroid_content_res_AssetManager_Handler")]
		public virtual unsafe Android.Content.Res.AssetManager? GetAssets (Android.Content.Res.AssetManager? assetManager)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null argument becomes IntPtr.Zero, which Java receives as null; otherwise the
				// wrapper's existing handle is passed without a new reference being made.
				__args [0] = new JniArgumentValue ((assetManager == null) ? IntPtr.Zero : ((Java.Lang.Object) assetManager).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAssets.(Landroid/content/res/AssetManager;)Landroid/content/res/AssetManager;", this, __args);
				return Java.Lang.Object.GetObject<Android.Content.Res.AssetManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed wrapper reachable until the JNI call has returned, so its
				// handle cannot be released while Java is still using it.
				GC.KeepAlive (assetManager);
			}
		}

		static Delegate? cb_getBaseContext_Landroid_content_Context_;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetGetBaseContext_Landroid_content_Context_Handler ()
		{
			if (cb_getBaseContext_Landroid_content_Context_ == null)
				cb_getBaseContext_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetBaseContext_Landroid_content_Context_);
			return cb_getBaseContext_Landroid_content_Context_;
		}

		/// <summary>
		/// Mirrors n_GetAssets for getBaseContext: neither handle is adopted, and the override's
		/// result goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetBaseContext_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native__base)
		{
			Com.Tencent.Tinker.Entry.ApplicationLike __this = Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Android.Content.Context? @base = Java.Lang.Object.GetObject<Android.Content.Context> (native__base, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetBaseContext (@base));
		}

		/// <summary>
		/// Same argument and return handling as GetAssets, with a Context argument.
		/// </summary>
		[Register ("getBaseContext", "(Landroid/content/Context;)Landroid/content/Context;", "GetGetBaseContext_Landroid_content_Context_Handler")]
		public virtual unsafe Android.Content.Context? GetBaseContext (Android.Content.Context? @base)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@base == null) ? IntPtr.Zero : ((Java.Lang.Object) @base).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBaseContext.(Landroid/content/Context;)Landroid/content/Context;", this, __args);
				return Java.Lang.Object.GetObject<Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (@base);
			}
		}

		/// <summary>
		/// Not virtual, and the empty third Register argument means no Java-to-managed callback
		/// exists, so Java never routes getTinkerFlags into C# code. "()I" returns a Java int.
		/// </summary>
		public unsafe int TinkerFlags {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.entry']/class[@name='ApplicationLike']/method[@name='getTinkerFlags' and count(parameter)=0]"
			[Register ("getTinkerFlags", "()I", "")]
			get {
				const string __id = "getTinkerFlags.()I";
				try {
					// Called non-virtually, so the Java implementation declared on ApplicationLike
					// runs even if a Java subclass overrides getTinkerFlags.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Like TinkerFlags, but "()Z" returns a Java boolean that becomes a C# bool.
		/// </summary>
		public unsafe bool TinkerLoadVerifyFlag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.entry']/class[@name='ApplicationLike']/method[@name='getTinkerLoadVerifyFlag' and count(parameter)=0]"
			[Register ("getTinkerLoadVerifyFlag", "()Z", "")]
			get {
				const string __id = "getTinkerLoadVerifyFlag.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Non-virtual like TinkerFlags; the returned Intent local reference is adopted by
		/// GetObject and may be null.
		/// </summary>
		public unsafe Android.Content.Intent? TinkerResultIntent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.entry']/class[@name='ApplicationLike']/method[@name='getTinkerResultIntent' and count(parameter)=0]"
			[Register ("getTinkerResultIntent", "()Landroid/content/Intent;", "")]
			get {
				const string __id = "getTinkerResultIntent.()Landroid/content/Intent;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return Java.Lang.Object.GetObject<Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getClassLoader_Ljava_lang_ClassLoader_;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetGetClassLoader_Ljava_lang_ClassLoader_Handler ()
		{
			if (cb_getClassLoader_Ljava_lang_ClassLoader_ == null)
				cb_getClassLoader_Ljava_lang_ClassLoader_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetClassLoader_Ljava_lang_ClassLoader_);
			return cb_getClassLoader_Ljava_lang_ClassLoader_;
		}

		/// <summary>
		/// Same shape as the other single-object callbacks, for getClassLoader.
		/// </summary>
		static IntPtr n_GetClassLoader_Ljava_lang_ClassLoader_ (IntPtr jnienv, IntPtr native__this, IntPtr native_classLoader)
		{
			Com.Tencent.Tinker.Entry.ApplicationLike __this = Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Java.Lang.ClassLoader? classLoader = Java.Lang.Object.GetObject<Java.Lang.ClassLoader> (native_classLoader, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetClassLoader (classLoader));
		}

		/// <summary>
		/// Forwards classLoader, which may be null, to the Java getClassLoader and wraps the
		/// ClassLoader it returns.
		/// </summary>
		[Register ("getClassLoader", "(Ljava/lang/ClassLoader;)Ljava/lang/ClassLoader;", "GetGetClassLoader_Ljava_lang_ClassLoader_Handler")]
		public virtual unsafe Java.Lang.ClassLoader? GetClassLoader (Java.Lang.ClassLoader? classLoader)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((classLoader == null) ? IntPtr.Zero : ((Java.Lang.Object) classLoader).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getClassLoader.(Ljava/lang/ClassLoader;)Ljava/lang/ClassLoader;", this, __args);
				return Java.Lang.Object.GetObject<Java.Lang.ClassLoader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (classLoader);
			}
		}

		static Delegate? cb_getResources_Landroid_content_res_Resources_;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetGetResources_Landroid_content_res_Resources_Handler ()
		{
			if (cb_getResources_Landroid_content_res_Resources_ == null)
				cb_getResources_Landroid_content_res_Resources_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetResources_Landroid_content_res_Resources_);
			return cb_getResources_Landroid_content_res_Resources_;
		}

		/// <summary>
		/// Same shape as the other single-object callbacks, for getResources.
		/// </summary>
		static IntPtr n_GetResources_Landroid_content_res_Resources_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resources)
		{
			Com.Tencent.Tinker.Entry.ApplicationLike __this = Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Android.Content.Res.Resources? resources = Java.Lang.Object.GetObject<Android.Content.Res.Resources> (native_resources, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetResources (resources));
		}

		/// <summary>
		/// Forwards resources to the Java getResources and wraps the result; GC.KeepAlive keeps the
		/// argument's wrapper alive until the call ends.
		/// </summary>
		[Register ("getResources", "(Landroid/content/res/Resources;)Landroid/content/res/Resources;", "GetGetResources_Landroid_content_res_Resources_Handler")]
		public virtual unsafe Android.Content.Res.Resources? GetResources (Android.Content.Res.Resources? resources)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((resources == null) ? IntPtr.Zero : ((Java.Lang.Object) resources).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getResources.(Landroid/content/res/Resources;)Landroid/content/res/Resources;", this, __args);
				return Java.Lang.Object.GetObject<Android.Content.Res.Resources> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (resources);
			}
		}

		static Delegate? cb_getSystemService_Ljava_lang_String_Ljava_lang_Object_;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetGetSystemService_Ljava_lang_String_Ljava_lang_Object_Handler ()
		{
			if (cb_getSystemService_Ljava_lang_String_Ljava_lang_Object_ == null)
				cb_getSystemService_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetSystemService_Ljava_lang_String_Ljava_lang_Object_);
			return cb_getSystemService_Ljava_lang_String_Ljava_lang_Object_;
		}

		/// <summary>
		/// The string arrives as a JNI handle and is copied into a C# string without taking
		/// ownership; the service object is wrapped the same way before both are forwarded to the
		/// virtual GetSystemService.
		/// </summary>
		static IntPtr n_GetSystemService_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_service)
		{
			Com.Tencent.Tinker.Entry.ApplicationLike __this = Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			Java.Lang.Object? service = Java.Lang.Object.GetObject<Java.Lang.Object> (native_service, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSystemService (name, service));
		}

		/// <summary>
		/// Unlike the other object wrappers, the string needs a Java copy made here, so that local
		/// reference is owned by this method.
		/// </summary>
		[Register ("getSystemService", "(Ljava/lang/String;Ljava/lang/Object;)Ljava/lang/Object;", "GetGetSystemService_Ljava_lang_String_Ljava_lang_Object_Handler")]
		public virtual unsafe Java.Lang.Object? GetSystemService (string? name, Java.Lang.Object? service)
		{
			// Created before the try so that the finally block always has a reference to delete.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((Java.Lang.Object) service).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSystemService.(Ljava/lang/String;Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
				return Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the Java string this method created; without this, each call would leave
				// one more local reference on the current JNI frame.
				JNIEnv.DeleteLocalRef (native_name);
				GC.KeepAlive (service);
			}
		}

		static Delegate? cb_mzNightModeUseOf;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetMzNightModeUseOfHandler ()
		{
			if (cb_mzNightModeUseOf == null)
				cb_mzNightModeUseOf = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_MzNightModeUseOf);
			return cb_mzNightModeUseOf;
		}

		/// <summary>
		/// Forwards Java calls of mzNightModeUseOf to the virtual MzNightModeUseOf; the int result
		/// needs no reference handling.
		/// </summary>
		static int n_MzNightModeUseOf (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MzNightModeUseOf ();
		}

		/// <summary>
		/// "()I": no arguments and an int result, returned as-is from the Java method.
		/// </summary>
		[Register ("mzNightModeUseOf", "()I", "GetMzNightModeUseOfHandler")]
		public virtual unsafe int MzNightModeUseOf ()
		{
			const string __id = "mzNightModeUseOf.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_onBaseContextAttached_Landroid_content_Context_;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetOnBaseContextAttached_Landroid_content_Context_Handler ()
		{
			if (cb_onBaseContextAttached_Landroid_content_Context_ == null)
				cb_onBaseContextAttached_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBaseContextAttached_Landroid_content_Context_);
			return cb_onBaseContextAttached_Landroid_content_Context_;
		}

		/// <summary>
		/// Void callback: it wraps the base context without taking ownership and calls the virtual
		/// OnBaseContextAttached, so there is nothing to return or release.
		/// </summary>
		static void n_OnBaseContextAttached_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native__base)
		{
			Com.Tencent.Tinker.Entry.ApplicationLike __this = Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Android.Content.Context? @base = Java.Lang.Object.GetObject<Android.Content.Context> (native__base, JniHandleOwnership.DoNotTransfer);
			__this.OnBaseContextAttached (@base);
		}

		/// <summary>
		/// Passes base to the Java onBaseContextAttached; a subclass override that calls the base
		/// method reaches the Java implementation this way.
		/// </summary>
		[Register ("onBaseContextAttached", "(Landroid/content/Context;)V", "GetOnBaseContextAttached_Landroid_content_Context_Handler")]
		public virtual unsafe void OnBaseContextAttached (Android.Content.Context? @base)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@base == null) ? IntPtr.Zero : ((Java.Lang.Object) @base).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onBaseContextAttached.(Landroid/content/Context;)V", this, __args);
			} finally {
				GC.KeepAlive (@base);
			}
		}

		static Delegate? cb_onConfigurationChanged_Landroid_content_res_Configuration_;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetOnConfigurationChanged_Landroid_content_res_Configuration_Handler ()
		{
			if (cb_onConfigurationChanged_Landroid_content_res_Configuration_ == null)
				cb_onConfigurationChanged_Landroid_content_res_Configuration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConfigurationChanged_Landroid_content_res_Configuration_);
			return cb_onConfigurationChanged_Landroid_content_res_Configuration_;
		}

		/// <summary>
		/// Wraps the configuration handle without taking ownership and calls the virtual
		/// OnConfigurationChanged.
		/// </summary>
		static void n_OnConfigurationChanged_Landroid_content_res_Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newConfig)
		{
			Com.Tencent.Tinker.Entry.ApplicationLike __this = Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Android.Content.Res.Configuration? newConfig = Java.Lang.Object.GetObject<Android.Content.Res.Configuration> (native_newConfig, JniHandleOwnership.DoNotTransfer);
			__this.OnConfigurationChanged (newConfig);
		}

		/// <summary>
		/// Same argument handling as OnBaseContextAttached, with a Configuration that may be null.
		/// </summary>
		[Register ("onConfigurationChanged", "(Landroid/content/res/Configuration;)V", "GetOnConfigurationChanged_Landroid_content_res_Configuration_Handler")]
		public virtual unsafe void OnConfigurationChanged (Android.Content.Res.Configuration? newConfig)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((newConfig == null) ? IntPtr.Zero : ((Java.Lang.Object) newConfig).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onConfigurationChanged.(Landroid/content/res/Configuration;)V", this, __args);
			} finally {
				GC.KeepAlive (newConfig);
			}
		}

		static Delegate? cb_onCreate;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetOnCreateHandler ()
		{
			if (cb_onCreate == null)
				cb_onCreate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCreate);
			return cb_onCreate;
		}

		/// <summary>
		/// Java's onCreate call arrives here and dispatches to the managed OnCreate, which is a C#
		/// override when a subclass supplies one.
		/// </summary>
		static void n_OnCreate (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnCreate ();
		}

		/// <summary>
		/// No arguments, so there is no argument array; only the method ID string is needed.
		/// </summary>
		[Register ("onCreate", "()V", "GetOnCreateHandler")]
		public virtual unsafe void OnCreate ()
		{
			const string __id = "onCreate.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_onLowMemory;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetOnLowMemoryHandler ()
		{
			if (cb_onLowMemory == null)
				cb_onLowMemory = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnLowMemory);
			return cb_onLowMemory;
		}

		/// <summary>
		/// Routes Java's onLowMemory into the managed OnLowMemory.
		/// </summary>
		static void n_OnLowMemory (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnLowMemory ();
		}

		/// <summary>
		/// Same no-argument void call as OnCreate.
		/// </summary>
		[Register ("onLowMemory", "()V", "GetOnLowMemoryHandler")]
		public virtual unsafe void OnLowMemory ()
		{
			const string __id = "onLowMemory.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_onTerminate;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetOnTerminateHandler ()
		{
			if (cb_onTerminate == null)
				cb_onTerminate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnTerminate);
			return cb_onTerminate;
		}

		/// <summary>
		/// Routes Java's onTerminate into the managed OnTerminate.
		/// </summary>
		static void n_OnTerminate (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnTerminate ();
		}

		/// <summary>
		/// Same no-argument void call as OnCreate.
		/// </summary>
		[Register ("onTerminate", "()V", "GetOnTerminateHandler")]
		public virtual unsafe void OnTerminate ()
		{
			const string __id = "onTerminate.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_onTrimMemory_I;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetOnTrimMemory_IHandler ()
		{
			if (cb_onTrimMemory_I == null)
				cb_onTrimMemory_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnTrimMemory_I);
			return cb_onTrimMemory_I;
		}

		/// <summary>
		/// The level int crosses JNI unchanged, so a Java call with level 20 reaches
		/// OnTrimMemory(20).
		/// </summary>
		static void n_OnTrimMemory_I (IntPtr jnienv, IntPtr native__this, int level)
		{
			Java.Lang.Object.GetObject<Com.Tencent.Tinker.Entry.ApplicationLike> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnTrimMemory (level);
		}

		/// <summary>
		/// "(I)V": one int argument and no result. Since the argument is a primitive, no handle has
		/// to be released and no wrapper has to be kept alive.
		/// </summary>
		[Register ("onTrimMemory", "(I)V", "GetOnTrimMemory_IHandler")]
		public virtual unsafe void OnTrimMemory (int level)
		{
			const string __id = "onTrimMemory.(I)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (level);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.entry']/class[@name='ApplicationLike']/method[@name='<init>' and count(parameter)=6 and parameter[1][@type='android.app.Application'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='long'] and parameter[5][@type='long'] and parameter[6][@type='android.content.Intent']]"
		[Register (".ctor", "(Landroid/app/Application;IZJJLandroid/content/Intent;)V", "")]
		public unsafe ApplicationLike (Android.App.Application? application, int tinkerFlags, bool tinkerLoadVerifyFlag, long applicationStartElapsedTime, long applicationStartMillisTime, Android.Content.Intent? tinkerResultIntent) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java-side construction has already bound a handle through the protected
			// constructor, the Java object exists and must not be created a second time.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The six slots follow the signature
				// "(Landroid/app/Application;IZJJLandroid/content/Intent;)V": the Application, an
				// int (I), a boolean (Z), two longs (J), and the Intent.
				var __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (application == null ? IntPtr.Zero : ((Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue (tinkerFlags);
				__args [2] = new JniArgumentValue (tinkerLoadVerifyFlag);
				__args [3] = new JniArgumentValue (applicationStartElapsedTime);
				__args [4] = new JniArgumentValue (applicationStartMillisTime);
				__args [5] = new JniArgumentValue (tinkerResultIntent == null ? IntPtr.Zero : ((Java.Lang.Object) tinkerResultIntent).Handle);
				// GetType() is used so that a managed subclass creates an instance of its own Java
				// class rather than of ApplicationLike itself.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Application;IZJJLandroid/content/Intent;)V", GetType (), __args);
				// The handle is bound before the Java constructor runs in FinishCreateInstance, so
				// Java callbacks made during construction can already find this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Application;IZJJLandroid/content/Intent;)V", this, __args);
			} finally {
				// Keeps both object arguments' wrappers alive until the Java constructor has
				// finished using their handles.
				GC.KeepAlive (application);
				GC.KeepAlive (tinkerResultIntent);
			}
		}

	}

	[global::Android.Runtime.Register ("com/tencent/tinker/entry/ApplicationLike", DoNotGenerateAcw=true)]
	internal class ApplicationLikeInvoker : ApplicationLike {

		/// <summary>
		/// Only wraps an existing handle and never creates a Java object.
		/// </summary>
		public ApplicationLikeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Bound to the same Java class as the base, but reports ApplicationLikeInvoker as its
		/// managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/entry/ApplicationLike", typeof (ApplicationLikeInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}

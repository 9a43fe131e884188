/*
 * Bridges a Java class to .NET: each method takes either a dex item object or an int, and returns
 * a value of the same type. Calls made from .NET into the Adjust overloads pass the argument's
 * Java handle to the Java method with the same descriptor, using the shared _members table, and
 * then wrap the reference Java returns. Calls made from Java run the other way. The runtime
 * resolves each connector name in a Register attribute to a Get…Handler method. That method builds
 * a delegate around an n_ callback on first use, caches it and returns it. The callback then finds
 * the managed peer and calls the managed method. The fourteen integer methods are abstract in C#,
 * so a concrete managed subclass must implement every one of them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Util
{
	[global::Android.Runtime.RegisterAttribute ("com/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap", DoNotGenerateAcw=true)]
	public abstract partial class AbstractIndexMap : global::Java.Lang.Object
	{
		/// <summary>
		/// Cached callback delegate for Adjust(Annotation). It stays null until
		/// GetAdjust_Lcom_tencent_tinker_android_dex_Annotation_Handler first runs, and is reused
		/// on every later request. It is static, so all instances and subclasses share it.
		/// </summary>
		static Delegate? cb_adjust_Lcom_tencent_tinker_android_dex_Annotation_;
		/// <summary>
		/// Cached callback delegate for Adjust(AnnotationsDirectory), filled lazily by its
		/// Get…Handler connector and shared by every subclass that overrides that overload.
		/// </summary>
		static Delegate? cb_adjust_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_;
		/// <summary>
		/// Cached callback delegate for Adjust(AnnotationSet), filled on the first request from the
		/// runtime and reused afterwards.
		/// </summary>
		static Delegate? cb_adjust_Lcom_tencent_tinker_android_dex_AnnotationSet_;
		/// <summary>
		/// Cached callback delegate for Adjust(AnnotationSetRefList). It wraps
		/// n_Adjust_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_ and stays null until it
		/// is first needed.
		/// </summary>
		static Delegate? cb_adjust_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_;
		/// <summary>
		/// Cached callback delegate for Adjust(ClassData), built once by its connector and then
		/// returned unchanged.
		/// </summary>
		static Delegate? cb_adjust_Lcom_tencent_tinker_android_dex_ClassData_;
		/// <summary>
		/// Cached callback delegate for Adjust(ClassDef). Like the others, it holds one delegate
		/// per type, not one per instance.
		/// </summary>
		static Delegate? cb_adjust_Lcom_tencent_tinker_android_dex_ClassDef_;
		/// <summary>
		/// Cached callback delegate for Adjust(Code), created on first use by
		/// GetAdjust_Lcom_tencent_tinker_android_dex_Code_Handler.
		/// </summary>
		static Delegate? cb_adjust_Lcom_tencent_tinker_android_dex_Code_;
		/// <summary>
		/// Cached callback delegate for Adjust(DebugInfoItem), created on first use and shared by
		/// all instances.
		/// </summary>
		static Delegate? cb_adjust_Lcom_tencent_tinker_android_dex_DebugInfoItem_;
		/// <summary>
		/// Cached callback delegate for the Adjust overload whose parameter is an EncodedValue
		/// named encodedArray.
		/// </summary>
		static Delegate? cb_adjust_Lcom_tencent_tinker_android_dex_EncodedValue_;
		/// <summary>
		/// Cached callback delegate for Adjust(FieldId), filled lazily by its connector.
		/// </summary>
		static Delegate? cb_adjust_Lcom_tencent_tinker_android_dex_FieldId_;
		/// <summary>
		/// Cached callback delegate for Adjust(MethodId), filled lazily by its connector.
		/// </summary>
		static Delegate? cb_adjust_Lcom_tencent_tinker_android_dex_MethodId_;
		/// <summary>
		/// Cached callback delegate for Adjust(ProtoId), filled lazily by its connector.
		/// </summary>
		static Delegate? cb_adjust_Lcom_tencent_tinker_android_dex_ProtoId_;
		/// <summary>
		/// Cached callback delegate for Adjust(TypeList). This is the last object-typed callback.
		/// The fields below serve the abstract integer methods.
		/// </summary>
		static Delegate? cb_adjust_Lcom_tencent_tinker_android_dex_TypeList_;
		static Delegate? cb_adjustAnnotationOffset_I;
		/// <summary>
		/// Cached callback delegate for AdjustAnnotationSetOffset, an int-to-int callback built by
		/// GetAdjustAnnotationSetOffset_IHandler.
		/// </summary>
		static Delegate? cb_adjustAnnotationSetOffset_I;
		/// <summary>
		/// Cached callback delegate for AdjustAnnotationSetRefListOffset, built once and shared.
		/// </summary>
		static Delegate? cb_adjustAnnotationSetRefListOffset_I;
		/// <summary>
		/// Cached callback delegate for AdjustAnnotationsDirectoryOffset, built once and shared.
		/// </summary>
		static Delegate? cb_adjustAnnotationsDirectoryOffset_I;
		/// <summary>
		/// Cached callback delegate for AdjustClassDataOffset, built once and shared.
		/// </summary>
		static Delegate? cb_adjustClassDataOffset_I;
		/// <summary>
		/// Cached callback delegate for AdjustCodeOffset, built once and shared.
		/// </summary>
		static Delegate? cb_adjustCodeOffset_I;
		/// <summary>
		/// Cached callback delegate for AdjustDebugInfoItemOffset, built once and shared.
		/// </summary>
		static Delegate? cb_adjustDebugInfoItemOffset_I;
		/// <summary>
		/// Cached callback delegate for AdjustFieldIdIndex. The index-mapping fields follow the
		/// same pattern as the offset-mapping ones.
		/// </summary>
		static Delegate? cb_adjustFieldIdIndex_I;
		/// <summary>
		/// Cached callback delegate for AdjustMethodIdIndex, built once and shared.
		/// </summary>
		static Delegate? cb_adjustMethodIdIndex_I;
		/// <summary>
		/// Cached callback delegate for AdjustProtoIdIndex, built once and shared.
		/// </summary>
		static Delegate? cb_adjustProtoIdIndex_I;
		/// <summary>
		/// Cached callback delegate for AdjustStaticValuesOffset, built once and shared.
		/// </summary>
		static Delegate? cb_adjustStaticValuesOffset_I;
		/// <summary>
		/// Cached callback delegate for AdjustStringIndex, built once and shared.
		/// </summary>
		static Delegate? cb_adjustStringIndex_I;
		/// <summary>
		/// Cached callback delegate for AdjustTypeIdIndex, built once and shared.
		/// </summary>
		static Delegate? cb_adjustTypeIdIndex_I;
		/// <summary>
		/// Cached callback delegate for AdjustTypeListOffset, the last of the twenty-seven cached
		/// callbacks.
		/// </summary>
		static Delegate? cb_adjustTypeListOffset_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjustAnnotationOffset' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("adjustAnnotationOffset", "(I)I", "GetAdjustAnnotationOffset_IHandler")]
		public abstract int AdjustAnnotationOffset (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjustAnnotationSetOffset' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("adjustAnnotationSetOffset", "(I)I", "GetAdjustAnnotationSetOffset_IHandler")]
		public abstract int AdjustAnnotationSetOffset (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjustAnnotationSetRefListOffset' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("adjustAnnotationSetRefListOffset", "(I)I", "GetAdjustAnnotationSetRefListOffset_IHandler")]
		public abstract int AdjustAnnotationSetRefListOffset (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjustAnnotationsDirectoryOffset' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("adjustAnnotationsDirectoryOffset", "(I)I", "GetAdjustAnnotationsDirectoryOffset_IHandler")]
		public abstract int AdjustAnnotationsDirectoryOffset (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjustClassDataOffset' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("adjustClassDataOffset", "(I)I", "GetAdjustClassDataOffset_IHandler")]
		public abstract int AdjustClassDataOffset (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjustCodeOffset' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("adjustCodeOffset", "(I)I", "GetAdjustCodeOffset_IHandler")]
		public abstract int AdjustCodeOffset (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjustDebugInfoItemOffset' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("adjustDebugInfoItemOffset", "(I)I", "GetAdjustDebugInfoItemOffset_IHandler")]
		public abstract int AdjustDebugInfoItemOffset (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjustFieldIdIndex' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("adjustFieldIdIndex", "(I)I", "GetAdjustFieldIdIndex_IHandler")]
		public abstract int AdjustFieldIdIndex (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjustMethodIdIndex' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("adjustMethodIdIndex", "(I)I", "GetAdjustMethodIdIndex_IHandler")]
		public abstract int AdjustMethodIdIndex (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjustProtoIdIndex' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("adjustProtoIdIndex", "(I)I", "GetAdjustProtoIdIndex_IHandler")]
		public abstract int AdjustProtoIdIndex (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjustStaticValuesOffset' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("adjustStaticValuesOffset", "(I)I", "GetAdjustStaticValuesOffset_IHandler")]
		public abstract int AdjustStaticValuesOffset (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjustStringIndex' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("adjustStringIndex", "(I)I", "GetAdjustStringIndex_IHandler")]
		public abstract int AdjustStringIndex (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjustTypeIdIndex' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("adjustTypeIdIndex", "(I)I", "GetAdjustTypeIdIndex_IHandler")]
		public abstract int AdjustTypeIdIndex (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjustTypeListOffset' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("adjustTypeListOffset", "(I)I", "GetAdjustTypeListOffset_IHandler")]
		public abstract int AdjustTypeListOffset (int p0);

		/// <summary>
		/// Raw JNI handle of this binding's Java class, read from _members on every access. The new
		/// modifier hides the base member of the same name, so code that names this type gets this
		/// Java class rather than the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The handle comes from the peer type held by _members, so it stays valid for as
				// long as that table exists. Callers must not delete it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this type's member table, so inherited code that looks up Java fields
		/// and methods resolves them against this class's JNI name instead of the base class's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// This is always the same static table, whatever the runtime type of the instance.
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that marks this binding's level in the hierarchy. It comes from the
		/// same _members entry as class_ref, so the two always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// It is resolved through JniPeerType each time, not cached in a field of its own.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass: the Type that _members was built with.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// This is typeof(AbstractIndexMap) even when the instance is a managed subclass,
			// because _members was built with that type.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer argument
		/// says whether this wrapper takes over the given reference and later releases it, or only
		/// borrows it. No Java constructor runs on this path.
		/// </summary>
		protected AbstractIndexMap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/constructor[@name='AbstractIndexMap' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AbstractIndexMap () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with a zero handle, so a non-zero Handle at this point
			// means a Java instance was already attached to this peer before the body started.
			// Creating another Java object here would replace that one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// JNI descriptor of the Java no-argument constructor. The same string keys both
			// StartCreateInstance and FinishCreateInstance, so the two calls must use the same
			// value.
			const string __id = "()V";
			// Passes the runtime type of this rather than AbstractIndexMap, so the creation step
			// is looked up for the actual managed subclass. The null means the constructor takes
			// no arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Binds the new local reference to this peer and lets the wrapper own it. Doing this
			// before FinishCreateInstance means the peer already holds its Java object when the
			// constructor step runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the creation pair started above, using the same descriptor and the same
			// empty argument list.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Connector named in the Register attribute of Adjust(Annotation). The runtime calls it
		/// when it registers native methods for a managed subclass, and it returns the callback
		/// delegate, creating it on the first call.
		/// </summary>
		static Delegate GetAdjust_Lcom_tencent_tinker_android_dex_Annotation_Handler ()
		{
			// Lazy creation without a lock. Two threads may each build a delegate, but both wrap
			// the same static n_ method, so whichever one is stored behaves the same way.
			if (cb_adjust_Lcom_tencent_tinker_android_dex_Annotation_ == null)
				cb_adjust_Lcom_tencent_tinker_android_dex_Annotation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Adjust_Lcom_tencent_tinker_android_dex_Annotation_);
			// Later calls skip CreateDelegate and return the stored instance.
			return cb_adjust_Lcom_tencent_tinker_android_dex_Annotation_;
		}

		/// <summary>
		/// Entry point Java uses for adjust(Annotation) on a managed instance. It turns the JNI
		/// handles into managed objects, runs the managed Adjust, and hands back the result as a
		/// local reference for Java.
		/// </summary>
		static IntPtr n_Adjust_Lcom_tencent_tinker_android_dex_Annotation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_annotation)
		{
			// DoNotTransfer is used because both incoming references belong to the JNI call frame
			// and must not be released here. The ! asserts that a managed peer exists for the
			// calling Java object.
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument arrives as a zero handle and becomes null here, so an override
			// must accept null.
			global::Com.Tencent.Tinker.Android.Dex.Annotation? annotation = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Annotation> (native_annotation, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so a subclass override runs. Without an override it lands in
			// the binding method below, which calls the Java implementation.
			global::Com.Tencent.Tinker.Android.Dex.Annotation? __ret = __this.Adjust (annotation);
			// A null result becomes a zero handle, which Java receives as null.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjust' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.Annotation']]"
		[global::Android.Runtime.Register ("adjust", "(Lcom/tencent/tinker/android/dex/Annotation;)Lcom/tencent/tinker/android/dex/Annotation;", "GetAdjust_Lcom_tencent_tinker_android_dex_Annotation_Handler")]
		public virtual unsafe global::Com.Tencent.Tinker.Android.Dex.Annotation? Adjust (global::Com.Tencent.Tinker.Android.Dex.Annotation? annotation)
		{
			// Managed-to-Java path. The argument's handle is passed as the single JNI argument,
			// and the Java method matching the descriptor string is invoked on this object.
			try {
				// Reserves one stack slot for the single reference argument. The buffer lives only
				// for the duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is sent as a zero handle, which Java reads as null.
				__args [0] = new JniArgumentValue ((annotation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) annotation).Handle);
				// The key is the method name, a dot and the JNI descriptor. _members resolves the
				// method by this key, so it must match the Register attribute exactly.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjust.(Lcom/tencent/tinker/android/dex/Annotation;)Lcom/tencent/tinker/android/dex/Annotation;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns it. A zero handle yields null. If Java returns an object that already has a
				// managed peer, that existing peer can come back.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Annotation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument's managed wrapper reachable until the Java call has returned,
				// so its handle cannot be released while Java still uses it, even if the exception
				// path is taken.
				global::System.GC.KeepAlive (annotation);
			}
		}

		/// <summary>
		/// Connector for Adjust(AnnotationsDirectory). It caches a delegate of shape (env, this,
		/// object handle) returning an object handle.
		/// </summary>
		static Delegate GetAdjust_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_Handler ()
		{
			// Same unlocked lazy fill as the Annotation connector. A duplicate build only replaces
			// an equivalent delegate.
			if (cb_adjust_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ == null)
				cb_adjust_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Adjust_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_);
			return cb_adjust_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_;
		}

		/// <summary>
		/// Java-to-managed callback for adjust(AnnotationsDirectory). Incoming references are
		/// borrowed, and the result goes back as a new local reference.
		/// </summary>
		static IntPtr n_Adjust_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_annotationsDirectory)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory? annotationsDirectory = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory> (native_annotationsDirectory, JniHandleOwnership.DoNotTransfer);
			// Runs the managed override if one exists, otherwise the Java-calling method below.
			global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory? __ret = __this.Adjust (annotationsDirectory);
			// A null directory returned by the override reaches Java as null.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjust' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.AnnotationsDirectory']]"
		[global::Android.Runtime.Register ("adjust", "(Lcom/tencent/tinker/android/dex/AnnotationsDirectory;)Lcom/tencent/tinker/android/dex/AnnotationsDirectory;", "GetAdjust_Lcom_tencent_tinker_android_dex_AnnotationsDirectory_Handler")]
		public virtual unsafe global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory? Adjust (global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory? annotationsDirectory)
		{
			// Calls the Java adjust(AnnotationsDirectory) on this object and wraps the reference
			// it returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null annotationsDirectory is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue ((annotationsDirectory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) annotationsDirectory).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjust.(Lcom/tencent/tinker/android/dex/AnnotationsDirectory;)Lcom/tencent/tinker/android/dex/AnnotationsDirectory;", this, __args);
				// The wrapper takes ownership of the returned local reference, and a zero handle
				// becomes null.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationsDirectory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The argument's wrapper stays alive until the Java call finishes.
				global::System.GC.KeepAlive (annotationsDirectory);
			}
		}

		/// <summary>
		/// Connector for Adjust(AnnotationSet), returning the delegate cached in
		/// cb_adjust_Lcom_tencent_tinker_android_dex_AnnotationSet_.
		/// </summary>
		static Delegate GetAdjust_Lcom_tencent_tinker_android_dex_AnnotationSet_Handler ()
		{
			if (cb_adjust_Lcom_tencent_tinker_android_dex_AnnotationSet_ == null)
				cb_adjust_Lcom_tencent_tinker_android_dex_AnnotationSet_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Adjust_Lcom_tencent_tinker_android_dex_AnnotationSet_);
			return cb_adjust_Lcom_tencent_tinker_android_dex_AnnotationSet_;
		}

		/// <summary>
		/// Java-to-managed callback for adjust(AnnotationSet). It borrows both references and
		/// returns a local reference.
		/// </summary>
		static IntPtr n_Adjust_Lcom_tencent_tinker_android_dex_AnnotationSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_annotationSet)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.AnnotationSet? annotationSet = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSet> (native_annotationSet, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch selects a subclass override before falling back to the binding
			// method.
			global::Com.Tencent.Tinker.Android.Dex.AnnotationSet? __ret = __this.Adjust (annotationSet);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjust' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.AnnotationSet']]"
		[global::Android.Runtime.Register ("adjust", "(Lcom/tencent/tinker/android/dex/AnnotationSet;)Lcom/tencent/tinker/android/dex/AnnotationSet;", "GetAdjust_Lcom_tencent_tinker_android_dex_AnnotationSet_Handler")]
		public virtual unsafe global::Com.Tencent.Tinker.Android.Dex.AnnotationSet? Adjust (global::Com.Tencent.Tinker.Android.Dex.AnnotationSet? annotationSet)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null annotationSet is sent as a zero handle.
				__args [0] = new JniArgumentValue ((annotationSet == null) ? IntPtr.Zero : ((global::Java.Lang.Object) annotationSet).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjust.(Lcom/tencent/tinker/android/dex/AnnotationSet;)Lcom/tencent/tinker/android/dex/AnnotationSet;", this, __args);
				// Owns the returned local reference and yields null for a zero handle.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps annotationSet reachable through the native call.
				global::System.GC.KeepAlive (annotationSet);
			}
		}

		/// <summary>
		/// Connector for Adjust(AnnotationSetRefList), which builds its delegate on the first call
		/// only.
		/// </summary>
		static Delegate GetAdjust_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_Handler ()
		{
			if (cb_adjust_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_ == null)
				cb_adjust_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Adjust_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_);
			return cb_adjust_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_;
		}

		/// <summary>
		/// Java-to-managed callback for adjust(AnnotationSetRefList). It maps a zero handle to null
		/// on the way in and null to a zero handle on the way out.
		/// </summary>
		static IntPtr n_Adjust_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_annotationSetRefList)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList? annotationSetRefList = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList> (native_annotationSetRefList, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the managed override, or to the Java-calling method when there is
			// none.
			global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList? __ret = __this.Adjust (annotationSetRefList);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjust' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.AnnotationSetRefList']]"
		[global::Android.Runtime.Register ("adjust", "(Lcom/tencent/tinker/android/dex/AnnotationSetRefList;)Lcom/tencent/tinker/android/dex/AnnotationSetRefList;", "GetAdjust_Lcom_tencent_tinker_android_dex_AnnotationSetRefList_Handler")]
		public virtual unsafe global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList? Adjust (global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList? annotationSetRefList)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null list is sent to Java as a zero handle.
				__args [0] = new JniArgumentValue ((annotationSetRefList == null) ? IntPtr.Zero : ((global::Java.Lang.Object) annotationSetRefList).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjust.(Lcom/tencent/tinker/android/dex/AnnotationSetRefList;)Lcom/tencent/tinker/android/dex/AnnotationSetRefList;", this, __args);
				// The descriptor names AnnotationSetRefList for both the parameter and the return
				// type, so the result is wrapped as that type.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.AnnotationSetRefList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps annotationSetRefList reachable until Java returns.
				global::System.GC.KeepAlive (annotationSetRefList);
			}
		}

		/// <summary>
		/// Connector for Adjust(ClassData), with the same lazy caching as the other object
		/// overloads.
		/// </summary>
		static Delegate GetAdjust_Lcom_tencent_tinker_android_dex_ClassData_Handler ()
		{
			if (cb_adjust_Lcom_tencent_tinker_android_dex_ClassData_ == null)
				cb_adjust_Lcom_tencent_tinker_android_dex_ClassData_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Adjust_Lcom_tencent_tinker_android_dex_ClassData_);
			return cb_adjust_Lcom_tencent_tinker_android_dex_ClassData_;
		}

		/// <summary>
		/// Java-to-managed callback for adjust(ClassData). The returned object becomes a local
		/// reference that Java owns.
		/// </summary>
		static IntPtr n_Adjust_Lcom_tencent_tinker_android_dex_ClassData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_classData)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.ClassData? classData = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ClassData> (native_classData, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so an override in a managed subclass takes precedence.
			global::Com.Tencent.Tinker.Android.Dex.ClassData? __ret = __this.Adjust (classData);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjust' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.ClassData']]"
		[global::Android.Runtime.Register ("adjust", "(Lcom/tencent/tinker/android/dex/ClassData;)Lcom/tencent/tinker/android/dex/ClassData;", "GetAdjust_Lcom_tencent_tinker_android_dex_ClassData_Handler")]
		public virtual unsafe global::Com.Tencent.Tinker.Android.Dex.ClassData? Adjust (global::Com.Tencent.Tinker.Android.Dex.ClassData? classData)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null classData is passed as a zero handle.
				__args [0] = new JniArgumentValue ((classData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) classData).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjust.(Lcom/tencent/tinker/android/dex/ClassData;)Lcom/tencent/tinker/android/dex/ClassData;", this, __args);
				// The returned reference is owned by the wrapper, and a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ClassData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps classData reachable until the call returns.
				global::System.GC.KeepAlive (classData);
			}
		}

		/// <summary>
		/// Connector for Adjust(ClassDef), which fills
		/// cb_adjust_Lcom_tencent_tinker_android_dex_ClassDef_ once.
		/// </summary>
		static Delegate GetAdjust_Lcom_tencent_tinker_android_dex_ClassDef_Handler ()
		{
			if (cb_adjust_Lcom_tencent_tinker_android_dex_ClassDef_ == null)
				cb_adjust_Lcom_tencent_tinker_android_dex_ClassDef_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Adjust_Lcom_tencent_tinker_android_dex_ClassDef_);
			return cb_adjust_Lcom_tencent_tinker_android_dex_ClassDef_;
		}

		/// <summary>
		/// Java-to-managed callback for adjust(ClassDef), which borrows the incoming references.
		/// </summary>
		static IntPtr n_Adjust_Lcom_tencent_tinker_android_dex_ClassDef_ (IntPtr jnienv, IntPtr native__this, IntPtr native_classDef)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.ClassDef? classDef = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ClassDef> (native_classDef, JniHandleOwnership.DoNotTransfer);
			// Runs the override, or the Java-calling method when it is not overridden.
			global::Com.Tencent.Tinker.Android.Dex.ClassDef? __ret = __this.Adjust (classDef);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjust' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.ClassDef']]"
		[global::Android.Runtime.Register ("adjust", "(Lcom/tencent/tinker/android/dex/ClassDef;)Lcom/tencent/tinker/android/dex/ClassDef;", "GetAdjust_Lcom_tencent_tinker_android_dex_ClassDef_Handler")]
		public virtual unsafe global::Com.Tencent.Tinker.Android.Dex.ClassDef? Adjust (global::Com.Tencent.Tinker.Android.Dex.ClassDef? classDef)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null classDef is sent as a zero handle.
				__args [0] = new JniArgumentValue ((classDef == null) ? IntPtr.Zero : ((global::Java.Lang.Object) classDef).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjust.(Lcom/tencent/tinker/android/dex/ClassDef;)Lcom/tencent/tinker/android/dex/ClassDef;", this, __args);
				// Wraps the ClassDef that Java returns and takes its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ClassDef> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps classDef reachable through the native call.
				global::System.GC.KeepAlive (classDef);
			}
		}

		/// <summary>
		/// Connector for Adjust(Code), cached the same way as the other object overloads.
		/// </summary>
		static Delegate GetAdjust_Lcom_tencent_tinker_android_dex_Code_Handler ()
		{
			if (cb_adjust_Lcom_tencent_tinker_android_dex_Code_ == null)
				cb_adjust_Lcom_tencent_tinker_android_dex_Code_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Adjust_Lcom_tencent_tinker_android_dex_Code_);
			return cb_adjust_Lcom_tencent_tinker_android_dex_Code_;
		}

		/// <summary>
		/// Java-to-managed callback for adjust(Code). A null in either direction crosses as a zero
		/// handle.
		/// </summary>
		static IntPtr n_Adjust_Lcom_tencent_tinker_android_dex_Code_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.Code? code = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Code> (native_code, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to a managed override when one exists.
			global::Com.Tencent.Tinker.Android.Dex.Code? __ret = __this.Adjust (code);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjust' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.Code']]"
		[global::Android.Runtime.Register ("adjust", "(Lcom/tencent/tinker/android/dex/Code;)Lcom/tencent/tinker/android/dex/Code;", "GetAdjust_Lcom_tencent_tinker_android_dex_Code_Handler")]
		public virtual unsafe global::Com.Tencent.Tinker.Android.Dex.Code? Adjust (global::Com.Tencent.Tinker.Android.Dex.Code? code)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null code is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue ((code == null) ? IntPtr.Zero : ((global::Java.Lang.Object) code).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjust.(Lcom/tencent/tinker/android/dex/Code;)Lcom/tencent/tinker/android/dex/Code;", this, __args);
				// The wrapper owns the returned local reference, and a zero handle yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Code> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps code reachable until Java has returned.
				global::System.GC.KeepAlive (code);
			}
		}

		/// <summary>
		/// Connector for Adjust(DebugInfoItem), which builds its delegate on the first call.
		/// </summary>
		static Delegate GetAdjust_Lcom_tencent_tinker_android_dex_DebugInfoItem_Handler ()
		{
			if (cb_adjust_Lcom_tencent_tinker_android_dex_DebugInfoItem_ == null)
				cb_adjust_Lcom_tencent_tinker_android_dex_DebugInfoItem_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Adjust_Lcom_tencent_tinker_android_dex_DebugInfoItem_);
			return cb_adjust_Lcom_tencent_tinker_android_dex_DebugInfoItem_;
		}

		/// <summary>
		/// Java-to-managed callback for adjust(DebugInfoItem), which borrows both references.
		/// </summary>
		static IntPtr n_Adjust_Lcom_tencent_tinker_android_dex_DebugInfoItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_debugInfoItem)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem? debugInfoItem = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem> (native_debugInfoItem, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the override or to the Java-calling method below.
			global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem? __ret = __this.Adjust (debugInfoItem);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjust' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.DebugInfoItem']]"
		[global::Android.Runtime.Register ("adjust", "(Lcom/tencent/tinker/android/dex/DebugInfoItem;)Lcom/tencent/tinker/android/dex/DebugInfoItem;", "GetAdjust_Lcom_tencent_tinker_android_dex_DebugInfoItem_Handler")]
		public virtual unsafe global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem? Adjust (global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem? debugInfoItem)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null debugInfoItem is sent as a zero handle.
				__args [0] = new JniArgumentValue ((debugInfoItem == null) ? IntPtr.Zero : ((global::Java.Lang.Object) debugInfoItem).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjust.(Lcom/tencent/tinker/android/dex/DebugInfoItem;)Lcom/tencent/tinker/android/dex/DebugInfoItem;", this, __args);
				// Takes ownership of the returned reference, and a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps debugInfoItem reachable through the call.
				global::System.GC.KeepAlive (debugInfoItem);
			}
		}

		/// <summary>
		/// Connector for the EncodedValue overload. The delegate shape is the same as for the other
		/// object overloads.
		/// </summary>
		static Delegate GetAdjust_Lcom_tencent_tinker_android_dex_EncodedValue_Handler ()
		{
			if (cb_adjust_Lcom_tencent_tinker_android_dex_EncodedValue_ == null)
				cb_adjust_Lcom_tencent_tinker_android_dex_EncodedValue_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Adjust_Lcom_tencent_tinker_android_dex_EncodedValue_);
			return cb_adjust_Lcom_tencent_tinker_android_dex_EncodedValue_;
		}

		/// <summary>
		/// Java-to-managed callback for adjust(EncodedValue). The parameter is named encodedArray,
		/// but its type is EncodedValue, and both input and output are wrapped as that type.
		/// </summary>
		static IntPtr n_Adjust_Lcom_tencent_tinker_android_dex_EncodedValue_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encodedArray)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.EncodedValue? encodedArray = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.EncodedValue> (native_encodedArray, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch, so a managed override of this overload runs first.
			global::Com.Tencent.Tinker.Android.Dex.EncodedValue? __ret = __this.Adjust (encodedArray);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjust' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.EncodedValue']]"
		[global::Android.Runtime.Register ("adjust", "(Lcom/tencent/tinker/android/dex/EncodedValue;)Lcom/tencent/tinker/android/dex/EncodedValue;", "GetAdjust_Lcom_tencent_tinker_android_dex_EncodedValue_Handler")]
		public virtual unsafe global::Com.Tencent.Tinker.Android.Dex.EncodedValue? Adjust (global::Com.Tencent.Tinker.Android.Dex.EncodedValue? encodedArray)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null encodedArray is passed as a zero handle.
				__args [0] = new JniArgumentValue ((encodedArray == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encodedArray).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjust.(Lcom/tencent/tinker/android/dex/EncodedValue;)Lcom/tencent/tinker/android/dex/EncodedValue;", this, __args);
				// The returned EncodedValue reference is owned by the wrapper, and a zero handle
				// becomes null.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.EncodedValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps encodedArray reachable until Java returns.
				global::System.GC.KeepAlive (encodedArray);
			}
		}

		/// <summary>
		/// Connector for Adjust(FieldId), returning the delegate cached on first use.
		/// </summary>
		static Delegate GetAdjust_Lcom_tencent_tinker_android_dex_FieldId_Handler ()
		{
			if (cb_adjust_Lcom_tencent_tinker_android_dex_FieldId_ == null)
				cb_adjust_Lcom_tencent_tinker_android_dex_FieldId_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Adjust_Lcom_tencent_tinker_android_dex_FieldId_);
			return cb_adjust_Lcom_tencent_tinker_android_dex_FieldId_;
		}

		/// <summary>
		/// Java-to-managed callback for adjust(FieldId), which returns the managed result as a
		/// local reference.
		/// </summary>
		static IntPtr n_Adjust_Lcom_tencent_tinker_android_dex_FieldId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fieldId)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.FieldId? fieldId = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.FieldId> (native_fieldId, JniHandleOwnership.DoNotTransfer);
			// Runs the override, or the Java-calling method when there is none.
			global::Com.Tencent.Tinker.Android.Dex.FieldId? __ret = __this.Adjust (fieldId);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjust' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.FieldId']]"
		[global::Android.Runtime.Register ("adjust", "(Lcom/tencent/tinker/android/dex/FieldId;)Lcom/tencent/tinker/android/dex/FieldId;", "GetAdjust_Lcom_tencent_tinker_android_dex_FieldId_Handler")]
		public virtual unsafe global::Com.Tencent.Tinker.Android.Dex.FieldId? Adjust (global::Com.Tencent.Tinker.Android.Dex.FieldId? fieldId)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null fieldId is sent as a zero handle.
				__args [0] = new JniArgumentValue ((fieldId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fieldId).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjust.(Lcom/tencent/tinker/android/dex/FieldId;)Lcom/tencent/tinker/android/dex/FieldId;", this, __args);
				// Wraps and owns the reference Java returns, and a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.FieldId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps fieldId reachable through the native call.
				global::System.GC.KeepAlive (fieldId);
			}
		}

		/// <summary>
		/// Connector for Adjust(MethodId), built lazily and then reused.
		/// </summary>
		static Delegate GetAdjust_Lcom_tencent_tinker_android_dex_MethodId_Handler ()
		{
			if (cb_adjust_Lcom_tencent_tinker_android_dex_MethodId_ == null)
				cb_adjust_Lcom_tencent_tinker_android_dex_MethodId_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Adjust_Lcom_tencent_tinker_android_dex_MethodId_);
			return cb_adjust_Lcom_tencent_tinker_android_dex_MethodId_;
		}

		/// <summary>
		/// Java-to-managed callback for adjust(MethodId), which borrows the incoming references.
		/// </summary>
		static IntPtr n_Adjust_Lcom_tencent_tinker_android_dex_MethodId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_methodId)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.MethodId? methodId = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.MethodId> (native_methodId, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to a managed override when one exists.
			global::Com.Tencent.Tinker.Android.Dex.MethodId? __ret = __this.Adjust (methodId);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjust' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.MethodId']]"
		[global::Android.Runtime.Register ("adjust", "(Lcom/tencent/tinker/android/dex/MethodId;)Lcom/tencent/tinker/android/dex/MethodId;", "GetAdjust_Lcom_tencent_tinker_android_dex_MethodId_Handler")]
		public virtual unsafe global::Com.Tencent.Tinker.Android.Dex.MethodId? Adjust (global::Com.Tencent.Tinker.Android.Dex.MethodId? methodId)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null methodId is passed as a zero handle.
				__args [0] = new JniArgumentValue ((methodId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) methodId).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjust.(Lcom/tencent/tinker/android/dex/MethodId;)Lcom/tencent/tinker/android/dex/MethodId;", this, __args);
				// Takes ownership of the returned local reference, and a zero handle yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.MethodId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps methodId reachable until Java has returned.
				global::System.GC.KeepAlive (methodId);
			}
		}

		/// <summary>
		/// Connector for Adjust(ProtoId), which fills its cache field on the first call.
		/// </summary>
		static Delegate GetAdjust_Lcom_tencent_tinker_android_dex_ProtoId_Handler ()
		{
			if (cb_adjust_Lcom_tencent_tinker_android_dex_ProtoId_ == null)
				cb_adjust_Lcom_tencent_tinker_android_dex_ProtoId_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Adjust_Lcom_tencent_tinker_android_dex_ProtoId_);
			return cb_adjust_Lcom_tencent_tinker_android_dex_ProtoId_;
		}

		/// <summary>
		/// Java-to-managed callback for adjust(ProtoId). A null crosses in both directions as a
		/// zero handle.
		/// </summary>
		static IntPtr n_Adjust_Lcom_tencent_tinker_android_dex_ProtoId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_protoId)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.ProtoId? protoId = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ProtoId> (native_protoId, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the override or to the Java-calling method below.
			global::Com.Tencent.Tinker.Android.Dex.ProtoId? __ret = __this.Adjust (protoId);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjust' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.ProtoId']]"
		[global::Android.Runtime.Register ("adjust", "(Lcom/tencent/tinker/android/dex/ProtoId;)Lcom/tencent/tinker/android/dex/ProtoId;", "GetAdjust_Lcom_tencent_tinker_android_dex_ProtoId_Handler")]
		public virtual unsafe global::Com.Tencent.Tinker.Android.Dex.ProtoId? Adjust (global::Com.Tencent.Tinker.Android.Dex.ProtoId? protoId)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null protoId is sent as a zero handle.
				__args [0] = new JniArgumentValue ((protoId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) protoId).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjust.(Lcom/tencent/tinker/android/dex/ProtoId;)Lcom/tencent/tinker/android/dex/ProtoId;", this, __args);
				// Wraps the ProtoId that Java returns and takes its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.ProtoId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps protoId reachable through the call.
				global::System.GC.KeepAlive (protoId);
			}
		}

		/// <summary>
		/// Connector for Adjust(TypeList), the last of the object-typed connectors.
		/// </summary>
		static Delegate GetAdjust_Lcom_tencent_tinker_android_dex_TypeList_Handler ()
		{
			if (cb_adjust_Lcom_tencent_tinker_android_dex_TypeList_ == null)
				cb_adjust_Lcom_tencent_tinker_android_dex_TypeList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Adjust_Lcom_tencent_tinker_android_dex_TypeList_);
			return cb_adjust_Lcom_tencent_tinker_android_dex_TypeList_;
		}

		/// <summary>
		/// Java-to-managed callback for adjust(TypeList), which borrows both references.
		/// </summary>
		static IntPtr n_Adjust_Lcom_tencent_tinker_android_dex_TypeList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_typeList)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.TypeList? typeList = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TypeList> (native_typeList, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch, so a managed override of this overload takes precedence.
			global::Com.Tencent.Tinker.Android.Dex.TypeList? __ret = __this.Adjust (typeList);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.commons.dexpatcher.util']/class[@name='AbstractIndexMap']/method[@name='adjust' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.TypeList']]"
		[global::Android.Runtime.Register ("adjust", "(Lcom/tencent/tinker/android/dex/TypeList;)Lcom/tencent/tinker/android/dex/TypeList;", "GetAdjust_Lcom_tencent_tinker_android_dex_TypeList_Handler")]
		public virtual unsafe global::Com.Tencent.Tinker.Android.Dex.TypeList? Adjust (global::Com.Tencent.Tinker.Android.Dex.TypeList? typeList)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null typeList is passed as a zero handle.
				__args [0] = new JniArgumentValue ((typeList == null) ? IntPtr.Zero : ((global::Java.Lang.Object) typeList).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("adjust.(Lcom/tencent/tinker/android/dex/TypeList;)Lcom/tencent/tinker/android/dex/TypeList;", this, __args);
				// The wrapper owns the returned reference, and a zero handle becomes null.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TypeList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps typeList reachable until the Java call has returned.
				global::System.GC.KeepAlive (typeList);
			}
		}

		static Delegate GetAdjustAnnotationOffset_IHandler ()
		{
			// Unlocked lazy fill. A duplicate build wraps the same static method, so the stored
			// delegate behaves the same.
			if (cb_adjustAnnotationOffset_I == null)
				cb_adjustAnnotationOffset_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AdjustAnnotationOffset_I);
			return cb_adjustAnnotationOffset_I;
		}

		/// <summary>
		/// Java-to-managed callback for the abstract AdjustAnnotationOffset. The int passes through
		/// unchanged, and the managed result is returned directly with no handle conversion.
		/// </summary>
		static int n_AdjustAnnotationOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Borrows the calling object's reference. The ! relies on a managed peer existing for
			// it.
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The method is abstract, so this always reaches a subclass implementation. Any int,
			// including negative values, is passed on, and the subclass decides what to return.
			return __this.AdjustAnnotationOffset (p0);
		}

		/// <summary>
		/// Connector for AdjustAnnotationSetOffset, creating its int-to-int delegate on the first
		/// call.
		/// </summary>
		static Delegate GetAdjustAnnotationSetOffset_IHandler ()
		{
			if (cb_adjustAnnotationSetOffset_I == null)
				cb_adjustAnnotationSetOffset_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AdjustAnnotationSetOffset_I);
			return cb_adjustAnnotationSetOffset_I;
		}

		/// <summary>
		/// Java-to-managed callback for AdjustAnnotationSetOffset. Primitive ints need no
		/// marshalling.
		/// </summary>
		static int n_AdjustAnnotationSetOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the subclass result to Java exactly as computed.
			return __this.AdjustAnnotationSetOffset (p0);
		}

		/// <summary>
		/// Connector for AdjustAnnotationSetRefListOffset, cached in
		/// cb_adjustAnnotationSetRefListOffset_I.
		/// </summary>
		static Delegate GetAdjustAnnotationSetRefListOffset_IHandler ()
		{
			if (cb_adjustAnnotationSetRefListOffset_I == null)
				cb_adjustAnnotationSetRefListOffset_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AdjustAnnotationSetRefListOffset_I);
			return cb_adjustAnnotationSetRefListOffset_I;
		}

		/// <summary>
		/// Java-to-managed callback for AdjustAnnotationSetRefListOffset, which forwards p0 and
		/// returns the result.
		/// </summary>
		static int n_AdjustAnnotationSetRefListOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AdjustAnnotationSetRefListOffset (p0);
		}

		/// <summary>
		/// Connector for AdjustAnnotationsDirectoryOffset, built once and then reused.
		/// </summary>
		static Delegate GetAdjustAnnotationsDirectoryOffset_IHandler ()
		{
			if (cb_adjustAnnotationsDirectoryOffset_I == null)
				cb_adjustAnnotationsDirectoryOffset_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AdjustAnnotationsDirectoryOffset_I);
			return cb_adjustAnnotationsDirectoryOffset_I;
		}

		/// <summary>
		/// Java-to-managed callback for AdjustAnnotationsDirectoryOffset. The int passes through
		/// unchanged.
		/// </summary>
		static int n_AdjustAnnotationsDirectoryOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AdjustAnnotationsDirectoryOffset (p0);
		}

		/// <summary>
		/// Connector for AdjustClassDataOffset, with lazy creation of the int-to-int delegate.
		/// </summary>
		static Delegate GetAdjustClassDataOffset_IHandler ()
		{
			if (cb_adjustClassDataOffset_I == null)
				cb_adjustClassDataOffset_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AdjustClassDataOffset_I);
			return cb_adjustClassDataOffset_I;
		}

		/// <summary>
		/// Java-to-managed callback for AdjustClassDataOffset, which forwards p0 and returns the
		/// result.
		/// </summary>
		static int n_AdjustClassDataOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AdjustClassDataOffset (p0);
		}

		/// <summary>
		/// Connector for AdjustCodeOffset, cached in cb_adjustCodeOffset_I.
		/// </summary>
		static Delegate GetAdjustCodeOffset_IHandler ()
		{
			if (cb_adjustCodeOffset_I == null)
				cb_adjustCodeOffset_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AdjustCodeOffset_I);
			return cb_adjustCodeOffset_I;
		}

		/// <summary>
		/// Java-to-managed callback for AdjustCodeOffset. There is no conversion in either
		/// direction.
		/// </summary>
		static int n_AdjustCodeOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AdjustCodeOffset (p0);
		}

		/// <summary>
		/// Connector for AdjustDebugInfoItemOffset, built on first use.
		/// </summary>
		static Delegate GetAdjustDebugInfoItemOffset_IHandler ()
		{
			if (cb_adjustDebugInfoItemOffset_I == null)
				cb_adjustDebugInfoItemOffset_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AdjustDebugInfoItemOffset_I);
			return cb_adjustDebugInfoItemOffset_I;
		}

		/// <summary>
		/// Java-to-managed callback for AdjustDebugInfoItemOffset, which forwards p0 and returns
		/// the result.
		/// </summary>
		static int n_AdjustDebugInfoItemOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AdjustDebugInfoItemOffset (p0);
		}

		/// <summary>
		/// Connector for AdjustFieldIdIndex, the first of the index-mapping connectors.
		/// </summary>
		static Delegate GetAdjustFieldIdIndex_IHandler ()
		{
			if (cb_adjustFieldIdIndex_I == null)
				cb_adjustFieldIdIndex_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AdjustFieldIdIndex_I);
			return cb_adjustFieldIdIndex_I;
		}

		/// <summary>
		/// Java-to-managed callback for AdjustFieldIdIndex. The index passes to the subclass
		/// unchanged.
		/// </summary>
		static int n_AdjustFieldIdIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AdjustFieldIdIndex (p0);
		}

		/// <summary>
		/// Connector for AdjustMethodIdIndex, cached in cb_adjustMethodIdIndex_I.
		/// </summary>
		static Delegate GetAdjustMethodIdIndex_IHandler ()
		{
			if (cb_adjustMethodIdIndex_I == null)
				cb_adjustMethodIdIndex_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AdjustMethodIdIndex_I);
			return cb_adjustMethodIdIndex_I;
		}

		/// <summary>
		/// Java-to-managed callback for AdjustMethodIdIndex, which forwards p0 and returns the
		/// result.
		/// </summary>
		static int n_AdjustMethodIdIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AdjustMethodIdIndex (p0);
		}

		/// <summary>
		/// Connector for AdjustProtoIdIndex, built once and then reused.
		/// </summary>
		static Delegate GetAdjustProtoIdIndex_IHandler ()
		{
			if (cb_adjustProtoIdIndex_I == null)
				cb_adjustProtoIdIndex_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AdjustProtoIdIndex_I);
			return cb_adjustProtoIdIndex_I;
		}

		/// <summary>
		/// Java-to-managed callback for AdjustProtoIdIndex, which forwards p0 and returns the
		/// result.
		/// </summary>
		static int n_AdjustProtoIdIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AdjustProtoIdIndex (p0);
		}

		/// <summary>
		/// Connector for AdjustStaticValuesOffset, with lazy creation of the delegate.
		/// </summary>
		static Delegate GetAdjustStaticValuesOffset_IHandler ()
		{
			if (cb_adjustStaticValuesOffset_I == null)
				cb_adjustStaticValuesOffset_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AdjustStaticValuesOffset_I);
			return cb_adjustStaticValuesOffset_I;
		}

		/// <summary>
		/// Java-to-managed callback for AdjustStaticValuesOffset, which forwards p0 and returns the
		/// result.
		/// </summary>
		static int n_AdjustStaticValuesOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AdjustStaticValuesOffset (p0);
		}

		/// <summary>
		/// Connector for AdjustStringIndex, cached in cb_adjustStringIndex_I.
		/// </summary>
		static Delegate GetAdjustStringIndex_IHandler ()
		{
			if (cb_adjustStringIndex_I == null)
				cb_adjustStringIndex_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AdjustStringIndex_I);
			return cb_adjustStringIndex_I;
		}

		/// <summary>
		/// Java-to-managed callback for AdjustStringIndex. The int passes through unchanged.
		/// </summary>
		static int n_AdjustStringIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AdjustStringIndex (p0);
		}

		/// <summary>
		/// Connector for AdjustTypeIdIndex, built on first use.
		/// </summary>
		static Delegate GetAdjustTypeIdIndex_IHandler ()
		{
			if (cb_adjustTypeIdIndex_I == null)
				cb_adjustTypeIdIndex_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AdjustTypeIdIndex_I);
			return cb_adjustTypeIdIndex_I;
		}

		/// <summary>
		/// Java-to-managed callback for AdjustTypeIdIndex, which forwards p0 and returns the
		/// result.
		/// </summary>
		static int n_AdjustTypeIdIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AdjustTypeIdIndex (p0);
		}

		/// <summary>
		/// Connector for AdjustTypeListOffset, the last of the fourteen integer connectors.
		/// </summary>
		static Delegate GetAdjustTypeListOffset_IHandler ()
		{
			if (cb_adjustTypeListOffset_I == null)
				cb_adjustTypeListOffset_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_AdjustTypeListOffset_I);
			return cb_adjustTypeListOffset_I;
		}

		/// <summary>
		/// Java-to-managed callback for AdjustTypeListOffset, which forwards p0 and returns the
		/// subclass result unchanged.
		/// </summary>
		static int n_AdjustTypeListOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Commons.Dexpatcher.Util.AbstractIndexMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AdjustTypeListOffset (p0);
		}

		/// <summary>
		/// Member table for this binding, keyed by the Java class's JNI name and the managed type.
		/// Every Java call, the class handle and ThresholdType come from it. Because it is static
		/// readonly, it is set during type initialization, before any member above can read it,
		/// even though it is declared last.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/util/AbstractIndexMap", typeof (AbstractIndexMap));
	}
}

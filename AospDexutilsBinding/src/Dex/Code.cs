/*
 * Exposes a Java method-body record and its nested Try and CatchHandler records to .NET,
 * forwarding every field read, field write and call over JNI through each type's static _members
 * table. Int properties reach the Java field on every access. Array properties wrap the array the
 * field holds on read, and on write they store a Java array built for the managed list.
 * Constructors turn managed arrays into temporary Java arrays, create the Java object, then copy
 * the Java contents back and free the temporary references. Try and CatchHandler can be subclassed
 * in C#, and Java calls to their compareTo reach an override through a registered native callback.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/Code", DoNotGenerateAcw=true)]
	public sealed class Code : global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section.Item {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.Code']]"
		public override int CompareTo (global::Java.Lang.Object o)
		{
			// The as-cast maps null, and any object that is not a Code, to null. RawCompareTo
			// sends that to Java as a null reference, and the outcome then depends on the Java
			// compareTo.
			return RawCompareTo (o as global::Com.Tencent.Tinker.Android.Dex.Code);
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code']/field[@name='catchHandlers']"
		[global::Android.Runtime.Register ("catchHandlers")]
		public  System.Collections.Generic.IList<global::Com.Tencent.Tinker.Android.Dex.Code.CatchHandler> CatchHandlers {
			get {
				// Fetches the array reference stored in the Java field and wraps it.
				// TransferLocalRef hands that local reference to the returned wrapper, so each
				// read creates a new wrapper over whatever array the field holds at that moment.
				return global::Android.Runtime.JavaArray<global::Com.Tencent.Tinker.Android.Dex.Code.CatchHandler>.FromJniHandle (_members.InstanceFields.GetObjectValue ("catchHandlers.[Lcom/tencent/tinker/android/dex/Code$CatchHandler;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Obtains a local JNI reference to a Java array for the list. That local reference
				// is the setter's to free, which is why the store is wrapped in try/finally.
				IntPtr native_value = global::Android.Runtime.JavaArray<global::Com.Tencent.Tinker.Android.Dex.Code.CatchHandler>.ToLocalJniHandle (value);
				try {
					// Once stored, the Java field holds its own reference to the array, so the
					// local one is no longer needed after this call.
					_members.InstanceFields.SetValue ("catchHandlers.[Lcom/tencent/tinker/android/dex/Code$CatchHandler;", this, new JniObjectReference (native_value));
				} finally {
					// Runs even if the store throws. Local references are a limited per-thread
					// resource, and skipping this would leak one on every assignment.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code']/field[@name='debugInfoOffset']"
		[global::Android.Runtime.Register ("debugInfoOffset")]
		public  int DebugInfoOffset {
			get {
				return _members.InstanceFields.GetInt32Value ("debugInfoOffset.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("debugInfoOffset.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code']/field[@name='insSize']"
		[global::Android.Runtime.Register ("insSize")]
		public  int InsSize {
			get {
				return _members.InstanceFields.GetInt32Value ("insSize.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("insSize.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code']/field[@name='instructions']"
		[global::Android.Runtime.Register ("instructions")]
		public  System.Collections.Generic.IList<short> Instructions {
			get {
				// [S is the JNI descriptor for short[], so instructions are exposed as 16-bit
				// units. Every access fetches the Java array again, so a caller that indexes it in
				// a loop should keep the returned list.
				return global::Android.Runtime.JavaArray<short>.FromJniHandle (_members.InstanceFields.GetObjectValue ("instructions.[S", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JavaArray<short>.ToLocalJniHandle (value);
				try {
					// Same store-then-free sequence as CatchHandlers. The descriptor must match
					// the Java field's type exactly, or the field lookup fails.
					_members.InstanceFields.SetValue ("instructions.[S", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code']/field[@name='outsSize']"
		[global::Android.Runtime.Register ("outsSize")]
		public  int OutsSize {
			get {
				return _members.InstanceFields.GetInt32Value ("outsSize.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("outsSize.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code']/field[@name='registersSize']"
		[global::Android.Runtime.Register ("registersSize")]
		public  int RegistersSize {
			get {
				return _members.InstanceFields.GetInt32Value ("registersSize.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("registersSize.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code']/field[@name='tries']"
		[global::Android.Runtime.Register ("tries")]
		public  System.Collections.Generic.IList<global::Com.Tencent.Tinker.Android.Dex.Code.Try> Tries {
			get {
				// The descriptor names the nested Java class with $, the JNI form of an inner
				// class name. Each element read from the returned list is a managed Try wrapper
				// for the matching Java element.
				return global::Android.Runtime.JavaArray<global::Com.Tencent.Tinker.Android.Dex.Code.Try>.FromJniHandle (_members.InstanceFields.GetObjectValue ("tries.[Lcom/tencent/tinker/android/dex/Code$Try;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JavaArray<global::Com.Tencent.Tinker.Android.Dex.Code.Try>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("tries.[Lcom/tencent/tinker/android/dex/Code$Try;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		/// <summary>
		/// All Code members resolve through this one static table. The nested types each keep their
		/// own table instead of sharing this one.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/tinker/android/dex/Code", typeof (global::Com.Tencent.Tinker.Android.Dex.Code));

		/// <summary>
		/// Wraps an existing Java Code object. Being internal, it cannot be used from C# outside
		/// this assembly.
		/// </summary>
		internal Code (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code']/constructor[@name='Code' and count(parameter)=8 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='short[]'] and parameter[7][@type='com.tencent.tinker.android.dex.Code.Try[]'] and parameter[8][@type='com.tencent.tinker.android.dex.Code.CatchHandler[]']]"
		[Register (".ctor", "(IIIII[S[Lcom/tencent/tinker/android/dex/Code$Try;[Lcom/tencent/tinker/android/dex/Code$CatchHandler;)V", "")]
		public unsafe Code (int off, int registersSize, int insSize, int outsSize, int debugInfoOffset, short[]? instructions, global::Com.Tencent.Tinker.Android.Dex.Code.Try[]? tries, global::Com.Tencent.Tinker.Android.Dex.Code.CatchHandler[]? catchHandlers) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java instance is already attached, returning here also skips creating the
			// temporary arrays below.
			if (Handle != IntPtr.Zero)
				return;

			// Each call copies a managed array into a new Java array. A null array becomes
			// IntPtr.Zero and is passed to Java as null.
			IntPtr native_instructions = JNIEnv.NewArray (instructions);
			IntPtr native_tries = JNIEnv.NewArray (tries);
			IntPtr native_catchHandlers = JNIEnv.NewArray (catchHandlers);
			try {
				// Argument order follows the JNI signature: five ints, then the short array, then
				// the two object arrays. The ints share a type, so a misordered line would not be
				// caught.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (off);
				__args [1] = new JniArgumentValue (registersSize);
				__args [2] = new JniArgumentValue (insSize);
				__args [3] = new JniArgumentValue (outsSize);
				__args [4] = new JniArgumentValue (debugInfoOffset);
				__args [5] = new JniArgumentValue (native_instructions);
				__args [6] = new JniArgumentValue (native_tries);
				__args [7] = new JniArgumentValue (native_catchHandlers);
				var __r = _members.InstanceMethods.StartCreateInstance ("(IIIII[S[Lcom/tencent/tinker/android/dex/Code$Try;[Lcom/tencent/tinker/android/dex/Code$CatchHandler;)V", GetType (), __args);
				// Must run before FinishCreateInstance, because the finish step is passed this
				// wrapper and needs it already bound to the new Java object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IIIII[S[Lcom/tencent/tinker/android/dex/Code$Try;[Lcom/tencent/tinker/android/dex/Code$CatchHandler;)V", this, __args);
			} finally {
				if (instructions != null) {
					// Copies the Java array back into the caller's array, so any change the Java
					// constructor made to the elements is visible afterwards. The null check skips
					// arrays that were never created.
					JNIEnv.CopyArray (native_instructions, instructions);
					// The temporary local reference is dropped whether construction finished or
					// threw.
					JNIEnv.DeleteLocalRef (native_instructions);
				}

				if (tries != null) {
					JNIEnv.CopyArray (native_tries, tries);
					JNIEnv.DeleteLocalRef (native_tries);
				}

				if (catchHandlers != null) {
					JNIEnv.CopyArray (native_catchHandlers, catchHandlers);
					JNIEnv.DeleteLocalRef (native_catchHandlers);
				}

				// Keeps the managed arrays, and the element wrappers whose handles went into the
				// Java arrays, reachable until all of the JNI work above is done.
				GC.KeepAlive (instructions);
				GC.KeepAlive (tries);
				GC.KeepAlive (catchHandlers);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code']/method[@name='byteCountInDex' and count(parameter)=0]"
		[Register ("byteCountInDex", "()I", "")]
		public override unsafe int ByteCountInDex ()
		{
			// The count is produced by the Java implementation; nothing is computed in C#.
			return _members.InstanceMethods.InvokeAbstractInt32Method ("byteCountInDex.()I", this, null);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.Code']]"
		[Register ("compareTo", "(Lcom/tencent/tinker/android/dex/Code;)I", "")]
		public unsafe int RawCompareTo (global::Com.Tencent.Tinker.Android.Dex.Code? other)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null other is sent as IntPtr.Zero. The KeepAlive below stops the wrapper from
				// being finalized while its handle is in use.
				__args [0] = new JniArgumentValue (other == null ? IntPtr.Zero : other.Handle);
				return _members.InstanceMethods.InvokeAbstractInt32Method ("compareTo.(Lcom/tencent/tinker/android/dex/Code;)I", this, __args);
			} finally {
				GC.KeepAlive (other);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.CatchHandler']"
		[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/Code$CatchHandler", DoNotGenerateAcw=true)]
		public class CatchHandler : global::Java.Lang.Object, global::Java.Lang.IComparable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.CatchHandler']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.Code.CatchHandler']]"
			public int CompareTo (global::Java.Lang.Object other)
			{
				// Null, and any argument that is not a CatchHandler, reach RawCompareTo as null.
				// Because RawCompareTo is virtual, a C# subclass override also receives this call.
				return RawCompareTo (other as global::Com.Tencent.Tinker.Android.Dex.Code.CatchHandler);
			}


			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.CatchHandler']/field[@name='addresses']"
			[global::Android.Runtime.Register ("addresses")]
			public  System.Collections.Generic.IList<int> Addresses {
				get {
					return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("addresses.[I", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("addresses.[I", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.CatchHandler']/field[@name='catchAllAddress']"
			[global::Android.Runtime.Register ("catchAllAddress")]
			public  int CatchAllAddress {
				get {
					return _members.InstanceFields.GetInt32Value ("catchAllAddress.I", this);
				}
				set {
					// A scalar field needs no reference cleanup, unlike the array setters.
					_members.InstanceFields.SetValue ("catchAllAddress.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.CatchHandler']/field[@name='offset']"
			[global::Android.Runtime.Register ("offset")]
			public  int Offset {
				get {
					return _members.InstanceFields.GetInt32Value ("offset.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("offset.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.CatchHandler']/field[@name='typeIndexes']"
			[global::Android.Runtime.Register ("typeIndexes")]
			public  System.Collections.Generic.IList<int> TypeIndexes {
				get {
					return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("typeIndexes.[I", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("typeIndexes.[I", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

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

			/// <summary>
			/// CatchHandler has its own table, keyed by the $-form nested Java class name.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/tinker/android/dex/Code$CatchHandler", typeof (global::Com.Tencent.Tinker.Android.Dex.Code.CatchHandler));

			/// <summary>
			/// Protected, so a C# subclass can wrap an existing Java object. Going through the
			/// public constructor instead creates a new Java object.
			/// </summary>
			protected CatchHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.CatchHandler']/constructor[@name='Code.CatchHandler' and count(parameter)=4 and parameter[1][@type='int[]'] and parameter[2][@type='int[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register (".ctor", "([I[III)V", "")]
			public unsafe CatchHandler (int[]? typeIndexes, int[]? addresses, int catchAllAddress, int offset) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// typeIndexes and addresses become temporary Java arrays. Null inputs pass through
				// as null Java references and are skipped in the cleanup below.
				IntPtr native_typeIndexes = JNIEnv.NewArray (typeIndexes);
				IntPtr native_addresses = JNIEnv.NewArray (addresses);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_typeIndexes);
					__args [1] = new JniArgumentValue (native_addresses);
					__args [2] = new JniArgumentValue (catchAllAddress);
					__args [3] = new JniArgumentValue (offset);
					// GetType() can name a C# subclass here, so the runtime type, not
					// CatchHandler, is handed to the creation step.
					var __r = _members.InstanceMethods.StartCreateInstance ("([I[III)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("([I[III)V", this, __args);
				} finally {
					// Copies the Java contents back only for arrays that were created, then frees
					// their local references.
					if (typeIndexes != null) {
						JNIEnv.CopyArray (native_typeIndexes, typeIndexes);
						JNIEnv.DeleteLocalRef (native_typeIndexes);
					}

					if (addresses != null) {
						JNIEnv.CopyArray (native_addresses, addresses);
						JNIEnv.DeleteLocalRef (native_addresses);
					}

					GC.KeepAlive (typeIndexes);
					GC.KeepAlive (addresses);
				}
			}

			/// <summary>
			/// Caches the delegate for Java-to-C# compareTo calls. The handler getter below builds
			/// it on first use and returns it on every later call.
			/// </summary>
			static Delegate? cb_compareTo_Lcom_tencent_tinker_android_dex_Code_CatchHandler_;
	#pragma warning disable 0169
			/// <summary>
			/// Found by name through the Register attribute on RawCompareTo rather than called from
			/// C# code.
			/// </summary>
			static Delegate GetRawCompareTo_Lcom_tencent_tinker_android_dex_Code_CatchHandler_Handler ()
			{
				// JNINativeWrapper.CreateDelegate wraps n_RawCompareTo so Java can call it. The
				// cast picks a delegate type that matches the method's three-pointer,
				// int-returning signature.
				if (cb_compareTo_Lcom_tencent_tinker_android_dex_Code_CatchHandler_ == null)
					cb_compareTo_Lcom_tencent_tinker_android_dex_Code_CatchHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_RawCompareTo_Lcom_tencent_tinker_android_dex_Code_CatchHandler_);
				return cb_compareTo_Lcom_tencent_tinker_android_dex_Code_CatchHandler_;
			}
	#pragma warning restore 0169

			/// <summary>
			/// Java enters here when compareTo is called on a Java object backed by a C# subclass.
			/// The method maps both handles to managed objects and dispatches virtually, so the
			/// subclass's RawCompareTo override runs.
			/// </summary>
			static int n_RawCompareTo_Lcom_tencent_tinker_android_dex_Code_CatchHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
			{
				// DoNotTransfer is used because the handles belong to the JNI call frame, so these
				// lookups must not take ownership of them. The ! holds because a Java instance
				// method is never invoked on a null receiver.
				global::Com.Tencent.Tinker.Android.Dex.Code.CatchHandler __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Code.CatchHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// native_other may be a null Java reference. That gives a null other, which
				// RawCompareTo passes back to Java as null.
				global::Com.Tencent.Tinker.Android.Dex.Code.CatchHandler? other = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Code.CatchHandler> (native_other, JniHandleOwnership.DoNotTransfer);
				return __this.RawCompareTo (other);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.CatchHandler']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.Code.CatchHandler']]"
			[Register ("compareTo", "(Lcom/tencent/tinker/android/dex/Code$CatchHandler;)I", "GetRawCompareTo_Lcom_tencent_tinker_android_dex_Code_CatchHandler_Handler")]
			public virtual unsafe int RawCompareTo (global::Com.Tencent.Tinker.Android.Dex.Code.CatchHandler? other)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (other == null ? IntPtr.Zero : other.Handle);
					// When this is a C# subclass, the Java compareTo is called non-virtually. That
					// way an override calling base.RawCompareTo does not bounce back into
					// n_RawCompareTo and recurse.
					return _members.InstanceMethods.InvokeVirtualInt32Method ("compareTo.(Lcom/tencent/tinker/android/dex/Code$CatchHandler;)I", this, __args);
				} finally {
					GC.KeepAlive (other);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.Try']"
		[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/Code$Try", DoNotGenerateAcw=true)]
		public class Try : global::Java.Lang.Object, global::Java.Lang.IComparable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.Try']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.Code.Try']]"
			public int CompareTo (global::Java.Lang.Object other)
			{
				// Same cast rule as CatchHandler: anything that is not a Try arrives as null.
				return RawCompareTo (other as global::Com.Tencent.Tinker.Android.Dex.Code.Try);
			}


			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.Try']/field[@name='catchHandlerIndex']"
			[global::Android.Runtime.Register ("catchHandlerIndex")]
			public  int CatchHandlerIndex {
				get {
					return _members.InstanceFields.GetInt32Value ("catchHandlerIndex.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("catchHandlerIndex.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.Try']/field[@name='instructionCount']"
			[global::Android.Runtime.Register ("instructionCount")]
			public  int InstructionCount {
				get {
					return _members.InstanceFields.GetInt32Value ("instructionCount.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("instructionCount.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.Try']/field[@name='startAddress']"
			[global::Android.Runtime.Register ("startAddress")]
			public  int StartAddress {
				get {
					return _members.InstanceFields.GetInt32Value ("startAddress.I", this);
				}
				set {
					// Setting the start address leaves InstructionCount and CatchHandlerIndex
					// untouched, because each is an independent Java int field.
					_members.InstanceFields.SetValue ("startAddress.I", this, value);
				}
			}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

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

			/// <summary>
			/// Try's own member table, keyed by the nested Java class name.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/tinker/android/dex/Code$Try", typeof (global::Com.Tencent.Tinker.Android.Dex.Code.Try));

			/// <summary>
			/// Wraps an existing Java Try. It is protected so C# subclasses can do the same.
			/// </summary>
			protected Try (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.Try']/constructor[@name='Code.Try' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
			[Register (".ctor", "(III)V", "")]
			public unsafe Try (int startAddress, int instructionCount, int catchHandlerIndex) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// Three ints in the signature order (III)V. All share the type int, so a swapped
				// pair would compile and run with the values in the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (startAddress);
				__args [1] = new JniArgumentValue (instructionCount);
				__args [2] = new JniArgumentValue (catchHandlerIndex);
				var __r = _members.InstanceMethods.StartCreateInstance ("(III)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(III)V", this, __args);
			}

			/// <summary>
			/// Lazily built delegate for Java-to-C# compareTo calls on Try subclasses.
			/// </summary>
			static Delegate? cb_compareTo_Lcom_tencent_tinker_android_dex_Code_Try_;
	#pragma warning disable 0169
			/// <summary>
			/// Looked up by name from the Register attribute on RawCompareTo. After the first call
			/// it returns the cached delegate.
			/// </summary>
			static Delegate GetRawCompareTo_Lcom_tencent_tinker_android_dex_Code_Try_Handler ()
			{
				if (cb_compareTo_Lcom_tencent_tinker_android_dex_Code_Try_ == null)
					cb_compareTo_Lcom_tencent_tinker_android_dex_Code_Try_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_RawCompareTo_Lcom_tencent_tinker_android_dex_Code_Try_);
				return cb_compareTo_Lcom_tencent_tinker_android_dex_Code_Try_;
			}
	#pragma warning restore 0169

			/// <summary>
			/// Resolves the receiver and argument handles to managed Try objects without taking
			/// ownership. It then calls the virtual RawCompareTo, so a C# override decides the
			/// result.
			/// </summary>
			static int n_RawCompareTo_Lcom_tencent_tinker_android_dex_Code_Try_ (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
			{
				global::Com.Tencent.Tinker.Android.Dex.Code.Try __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Code.Try> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Tencent.Tinker.Android.Dex.Code.Try? other = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Code.Try> (native_other, JniHandleOwnership.DoNotTransfer);
				return __this.RawCompareTo (other);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='Code.Try']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.Code.Try']]"
			[Register ("compareTo", "(Lcom/tencent/tinker/android/dex/Code$Try;)I", "GetRawCompareTo_Lcom_tencent_tinker_android_dex_Code_Try_Handler")]
			public virtual unsafe int RawCompareTo (global::Com.Tencent.Tinker.Android.Dex.Code.Try? other)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (other == null ? IntPtr.Zero : other.Handle);
					// Same dispatch rule as CatchHandler.RawCompareTo: for a C# subclass the Java
					// compareTo is reached non-virtually, which avoids a loop through the native
					// callback.
					return _members.InstanceMethods.InvokeVirtualInt32Method ("compareTo.(Lcom/tencent/tinker/android/dex/Code$Try;)I", this, __args);
				} finally {
					// Keeps other reachable until the Java call has returned and its handle is no
					// longer in use.
					GC.KeepAlive (other);
				}
			}

		}
	}
}

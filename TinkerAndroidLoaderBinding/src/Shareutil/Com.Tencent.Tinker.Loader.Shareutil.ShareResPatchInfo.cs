/*
 * Exposes a Java class's instance fields and static methods to .NET through JNI. No field value is
 * stored on the managed side: every property get and set goes to the Java object's field. Each get
 * looks the field up by a name-plus-descriptor string through the shared _members table and wraps
 * the returned local reference as a list, dictionary, string or object. Each set turns the managed
 * value into a temporary local reference and deletes it in a finally block. The nested
 * LargeModeInfo follows the same pattern, and the static methods pack their arguments into a
 * stack-allocated JNI argument array and forward the call to the Java static method of the same
 * name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Loader.Shareutil {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']"
	[global::Android.Runtime.Register ("com/tencent/tinker/loader/shareutil/ShareResPatchInfo", DoNotGenerateAcw=true)]
	public class ShareResPatchInfo : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']/field[@name='addRes']"
		[Register ("addRes")]
		public global::System.Collections.IList AddRes {
			get {
				// The string joins the Java field name and its JNI type descriptor, separated by a
				// dot. TransferLocalRef hands the returned local reference to the wrapper, which
				// then owns its release.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("addRes.Ljava/util/ArrayList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Turns the managed list into a Java list local reference. The finally block
				// deletes it even if SetValue throws, so repeated sets do not fill the JNI local
				// reference table.
				IntPtr local_value = JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("addRes.Ljava/util/ArrayList;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']/field[@name='arscBaseCrc']"
		[Register ("arscBaseCrc")]
		public string ArscBaseCrc {
			get {
				// GetString converts the Java string to a managed string and, because of
				// TransferLocalRef, frees the local reference.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("arscBaseCrc.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes a Java string local reference from the managed value. Once
				// SetValue stores it in the field, the field holds its own reference, so the local
				// one can be deleted.
				IntPtr local_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("arscBaseCrc.Ljava/lang/String;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']/field[@name='deleteRes']"
		[Register ("deleteRes")]
		public global::System.Collections.IList DeleteRes {
			get {
				// Same read path as AddRes. The descriptor must name ArrayList, the field's
				// declared type, or the JNI field lookup fails.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("deleteRes.Ljava/util/ArrayList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Temporary local reference for the store, released in finally whether or not
				// SetValue succeeds.
				IntPtr local_value = JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("deleteRes.Ljava/util/ArrayList;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']/field[@name='largeModMap']"
		[Register ("largeModMap")]
		public global::System.Collections.IDictionary LargeModMap {
			get {
				// The map field is declared as HashMap, so the descriptor is Ljava/util/HashMap;
				// and not the Map interface. The result is wrapped as a non-generic dictionary.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("largeModMap.Ljava/util/HashMap;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// JavaDictionary.ToLocalJniHandle gives a Java map local reference for the managed
				// dictionary. It is deleted once the field holds it.
				IntPtr local_value = JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("largeModMap.Ljava/util/HashMap;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']/field[@name='largeModRes']"
		[Register ("largeModRes")]
		public global::System.Collections.IList LargeModRes {
			get {
				// Another ArrayList-typed field, read fresh from the Java object on every get.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("largeModRes.Ljava/util/ArrayList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Same set pattern: convert, store, then always delete the local reference.
				IntPtr local_value = JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("largeModRes.Ljava/util/ArrayList;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']/field[@name='modRes']"
		[Register ("modRes")]
		public global::System.Collections.IList ModRes {
			get {
				// Read path identical to the other list fields; only the field name in the lookup
				// string differs.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("modRes.Ljava/util/ArrayList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Local reference lives only for the duration of SetValue.
				IntPtr local_value = JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("modRes.Ljava/util/ArrayList;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']/field[@name='patterns']"
		[Register ("patterns")]
		public global::Java.Util.HashSet Patterns {
			get {
				// Unlike the list and map fields, this one is exposed as the Java HashSet wrapper
				// type. It is fetched with GetObject rather than a collection conversion, and the
				// same set can be passed to CheckFileInPattern.
				return global::Java.Lang.Object.GetObject<global::Java.Util.HashSet> (_members.InstanceFields.GetObjectValue ("patterns.Ljava/util/HashSet;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle takes a new local reference to the Java object behind the
				// wrapper, so deleting it afterwards does not affect the wrapper itself.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("patterns.Ljava/util/HashSet;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']/field[@name='resArscMd5']"
		[Register ("resArscMd5")]
		public string ResArscMd5 {
			get {
				// Same string read as ArscBaseCrc, against a different field.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("resArscMd5.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// New Java string per set, deleted after it is stored in the field.
				IntPtr local_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("resArscMd5.Ljava/lang/String;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']/field[@name='storeRes']"
		[Register ("storeRes")]
		public global::System.Collections.IDictionary StoreRes {
			get {
				// Second HashMap-typed field, wrapped the same way as LargeModMap.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("storeRes.Ljava/util/HashMap;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Local map reference released in finally once the field holds the value.
				IntPtr local_value = JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("storeRes.Ljava/util/HashMap;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo$LargeModeInfo']"
		[global::Android.Runtime.Register ("com/tencent/tinker/loader/shareutil/ShareResPatchInfo$LargeModeInfo", DoNotGenerateAcw=true)]
		public class LargeModeInfo : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo$LargeModeInfo']/field[@name='crc']"
			[Register ("crc")]
			public long Crc {
				// The descriptor J is JNI's code for a 64-bit long. A primitive is returned
				// directly, so there is no reference to release.
				get {
					return _members.InstanceFields.GetInt64Value ("crc.J", this);
				}
				set {
					// Primitive store: no local reference is created, so no try/finally is needed.
					_members.InstanceFields.SetValue ("crc.J", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo$LargeModeInfo']/field[@name='file']"
			[Register ("file")]
			public global::Java.IO.File File {
				get {
					// Wraps the java.io.File held by the field; TransferLocalRef passes the local
					// reference to the wrapper.
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (_members.InstanceFields.GetObjectValue ("file.Ljava/io/File;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Fresh local reference to the File's Java object, deleted after the store.
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("file.Ljava/io/File;", this, new JniObjectReference (local_value));
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo$LargeModeInfo']/field[@name='md5']"
			[Register ("md5")]
			public string Md5 {
				get {
					// String read, same as the outer class's string fields.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("md5.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Java string created for the store and freed in finally.
					IntPtr local_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("md5.Ljava/lang/String;", this, new JniObjectReference (local_value));
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			/// <summary>
			/// Lookup table for the inner Java class; the $ in the JNI name marks it as nested in
			/// ShareResPatchInfo. Every field access in LargeModeInfo resolves through this table,
			/// not the outer class's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/loader/shareutil/ShareResPatchInfo$LargeModeInfo", typeof (LargeModeInfo));

			/// <summary>
			/// Raw JNI class handle for the inner class, taken from the same table.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Points the base class at this type's table, so inherited member lookups resolve
				// against the inner Java class.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Java class handle the base class compares against when deciding how to dispatch
				// calls for this instance.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type paired with ThresholdClass, letting the base class tell this exact
				// binding type from a managed subclass.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object; transfer says whether this wrapper takes over
			/// releasing the reference.
			/// </summary>
			protected LargeModeInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo$LargeModeInfo']/constructor[@name='ShareResPatchInfo.LargeModeInfo' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe LargeModeInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle already set means a Java peer exists, and creating another would bind
				// two Java objects to one managed instance.
				if (Handle != IntPtr.Zero)
					return;

				// Passing the runtime type lets a managed subclass get its own Java peer class
				// instead of the plain inner class.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle is bound between start and finish, so this managed instance is known
				// before the Java construction completes.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		/// Lookup table for the outer Java class, shared by every field property and static method
		/// above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/loader/shareutil/ShareResPatchInfo", typeof (ShareResPatchInfo));

		/// <summary>
		/// JNI class handle for the outer class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Makes inherited base-class lookups use this class's table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Dispatch threshold class, used the same way as in LargeModeInfo.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed threshold type matching ThresholdClass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java reference to this class is surfaced to managed code.
		/// </summary>
		protected ShareResPatchInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']/constructor[@name='ShareResPatchInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ShareResPatchInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skip Java construction when a peer is already bound.
			if (Handle != IntPtr.Zero)
				return;

			// Same two-step creation as LargeModeInfo, using the no-argument Java constructor
			// "()V".
			JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']/method[@name='checkFileInPattern' and count(parameter)=2 and parameter[1][@type='java.util.HashSet'] and parameter[2][@type='java.lang.String']]"
		[Register ("checkFileInPattern", "(Ljava/util/HashSet;Ljava/lang/String;)Z", "")]
		public static unsafe bool CheckFileInPattern (global::Java.Util.HashSet patterns, string key)
		{
			// Creates a Java string for the key, released in finally. A null patterns set is
			// passed on as a null reference and not checked here.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				// Two slots, ordered as in the Java signature: the HashSet first, then the String.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((patterns == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patterns).Handle);
				__args [1] = new JniArgumentValue (native_key);
				// The Java boolean is returned as-is. The lookup string fixes the parameter types,
				// so the argument order above must match it.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkFileInPattern.(Ljava/util/HashSet;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				// Keeps the patterns wrapper reachable until the Java call returns, so the
				// collector cannot finalize it and free its handle mid-call.
				GC.KeepAlive (patterns);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']/method[@name='checkResPatchInfo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.loader.shareutil.ShareResPatchInfo']]"
		[Register ("checkResPatchInfo", "(Lcom/tencent/tinker/loader/shareutil/ShareResPatchInfo;)Z", "")]
		public static unsafe bool CheckResPatchInfo (global::Com.Tencent.Tinker.Loader.Shareutil.ShareResPatchInfo info)
		{
			// No local reference is created here, so the finally block only keeps info alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Java object behind info is passed directly; a null info becomes a null
				// reference.
				__args [0] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkResPatchInfo.(Lcom/tencent/tinker/loader/shareutil/ShareResPatchInfo;)Z", __args);
				return __rm;
			} finally {
				// Prevents info from being collected while Java still uses its handle.
				GC.KeepAlive (info);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']/method[@name='parseAllResPatchInfo' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tencent.tinker.loader.shareutil.ShareResPatchInfo']]"
		[Register ("parseAllResPatchInfo", "(Ljava/lang/String;Lcom/tencent/tinker/loader/shareutil/ShareResPatchInfo;)V", "")]
		public static unsafe void ParseAllResPatchInfo (string meta, global::Com.Tencent.Tinker.Loader.Shareutil.ShareResPatchInfo info)
		{
			// The meta text becomes a Java string for the duration of the call.
			IntPtr native_meta = JNIEnv.NewString (meta);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_meta);
				__args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				// Void call; any Java exception surfaces through the invoke rather than a return
				// value.
				_members.StaticMethods.InvokeVoidMethod ("parseAllResPatchInfo.(Ljava/lang/String;Lcom/tencent/tinker/loader/shareutil/ShareResPatchInfo;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_meta);
				// Frees the string and keeps info alive until the call has returned.
				GC.KeepAlive (info);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.loader.shareutil']/class[@name='ShareResPatchInfo']/method[@name='parseResPatchInfoFirstLine' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tencent.tinker.loader.shareutil.ShareResPatchInfo']]"
		[Register ("parseResPatchInfoFirstLine", "(Ljava/lang/String;Lcom/tencent/tinker/loader/shareutil/ShareResPatchInfo;)V", "")]
		public static unsafe void ParseResPatchInfoFirstLine (string meta, global::Com.Tencent.Tinker.Loader.Shareutil.ShareResPatchInfo info)
		{
			// Same marshalling as ParseAllResPatchInfo; only the target Java method differs.
			IntPtr native_meta = JNIEnv.NewString (meta);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_meta);
				__args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				_members.StaticMethods.InvokeVoidMethod ("parseResPatchInfoFirstLine.(Ljava/lang/String;Lcom/tencent/tinker/loader/shareutil/ShareResPatchInfo;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_meta);
				// Releases meta and keeps info alive past the call.
				GC.KeepAlive (info);
			}
		}

	}
}

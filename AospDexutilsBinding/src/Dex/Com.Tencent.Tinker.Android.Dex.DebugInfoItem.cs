/*
 * Exposes a Java debug-info item from the com/tencent/tinker/android/dex package to C#. It maps
 * the item's lineStart, parameterNames and infoSTM fields to properties and forwards
 * byteCountInDex and compareTo to Java through JNI. All members share the static _members table,
 * which resolves Java fields and methods from "name.signature" keys. The DBG_ values are C# const
 * fields, so callers compile them in and never ask the Java side for them; a change there needs a
 * rebuild here. Java reaches managed overrides of byteCountInDex and compareTo through lazily
 * cached delegates and static n_ bridge methods.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/DebugInfoItem", DoNotGenerateAcw=true)]
	public partial class DebugInfoItem : global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section.Item {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/field[@name='DBG_ADVANCE_LINE']"
		[Register ("DBG_ADVANCE_LINE")]
		public const sbyte DbgAdvanceLine = (sbyte) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/field[@name='DBG_ADVANCE_PC']"
		[Register ("DBG_ADVANCE_PC")]
		public const sbyte DbgAdvancePc = (sbyte) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/field[@name='DBG_END_LOCAL']"
		[Register ("DBG_END_LOCAL")]
		public const sbyte DbgEndLocal = (sbyte) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/field[@name='DBG_END_SEQUENCE']"
		[Register ("DBG_END_SEQUENCE")]
		public const sbyte DbgEndSequence = (sbyte) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/field[@name='DBG_RESTART_LOCAL']"
		[Register ("DBG_RESTART_LOCAL")]
		public const sbyte DbgRestartLocal = (sbyte) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/field[@name='DBG_SET_EPILOGUE_BEGIN']"
		[Register ("DBG_SET_EPILOGUE_BEGIN")]
		public const sbyte DbgSetEpilogueBegin = (sbyte) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/field[@name='DBG_SET_FILE']"
		[Register ("DBG_SET_FILE")]
		public const sbyte DbgSetFile = (sbyte) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/field[@name='DBG_SET_PROLOGUE_END']"
		[Register ("DBG_SET_PROLOGUE_END")]
		public const sbyte DbgSetPrologueEnd = (sbyte) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/field[@name='DBG_START_LOCAL']"
		[Register ("DBG_START_LOCAL")]
		public const sbyte DbgStartLocal = (sbyte) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/field[@name='DBG_START_LOCAL_EXTENDED']"
		[Register ("DBG_START_LOCAL_EXTENDED")]
		public const sbyte DbgStartLocalExtended = (sbyte) 4;


		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/field[@name='infoSTM']"
		[Register ("infoSTM")]
		public IList<byte> InfoSTM {
			// [B is the JNI type byte[]. The local reference returned by GetObjectValue is handed
			// to FromJniHandle with TransferLocalRef, so the returned wrapper owns it and nothing
			// here deletes it.
			get {
				return JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("infoSTM.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A Java byte[] is made as a local reference just for the store. The finally
				// releases it whether or not SetValue throws, and the Java field keeps its own
				// reference.
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("infoSTM.[B", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/field[@name='lineStart']"
		[Register ("lineStart")]
		public int LineStart {
			get {
				return _members.InstanceFields.GetInt32Value ("lineStart.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("lineStart.I", this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/field[@name='parameterNames']"
		[Register ("parameterNames")]
		public IList<int> ParameterNames {
			get {
				return JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("parameterNames.[I", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The temporary Java int[] is deleted in the finally once it has been stored in
				// the field.
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("parameterNames.[I", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the base class_ref with the JNI class handle of this type, read from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base peer code this type's member table, so calls through the base resolve
			// against the DebugInfoItem Java class.
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
			// stands for. The base peer code compares them with the instance to tell a plain
			// DebugInfoItem from a managed subclass when it invokes Java methods.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared by all instances; the class path must equal the one in the type's Register
		/// attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/DebugInfoItem", typeof (DebugInfoItem));

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether the wrapper takes over the
		/// handle.
		/// </summary>
		protected DebugInfoItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/constructor[@name='DebugInfoItem' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int[]'] and parameter[4][@type='byte[]']]"
		[Register (".ctor", "(II[I[B)V", "")]
		public unsafe DebugInfoItem (int off, int lineStart, int[] parameterNames, byte[] infoSTM) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this peer, so constructing
			// another is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Both managed arrays are turned into Java arrays before the try, because the finally
			// copies back from these handles and deletes them.
			IntPtr native_parameterNames = JNIEnv.NewArray (parameterNames);
			IntPtr native_infoSTM = JNIEnv.NewArray (infoSTM);
			try {
				// Four slots in signature order (II[I[B)V. For example, new DebugInfoItem(0, 1,
				// names, bytes) fills them with 0, 1, the int[] handle and the byte[] handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (off);
				__args [1] = new JniArgumentValue (lineStart);
				__args [2] = new JniArgumentValue (native_parameterNames);
				__args [3] = new JniArgumentValue (native_infoSTM);
				// StartCreateInstance allocates the Java object, and SetHandle binds it to this
				// wrapper before FinishCreateInstance runs the Java constructor, so the peer is in
				// place while the constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(II[I[B)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(II[I[B)V", this, __args);
			} finally {
				// Copies the Java array back into parameterNames, so edits made by the Java
				// constructor reach the caller, then drops the local reference. A null array has
				// nothing to copy or delete.
				if (parameterNames != null) {
					JNIEnv.CopyArray (native_parameterNames, parameterNames);
					JNIEnv.DeleteLocalRef (native_parameterNames);
				}
				// Same copy-back and release, for infoSTM.
				if (infoSTM != null) {
					JNIEnv.CopyArray (native_infoSTM, infoSTM);
					JNIEnv.DeleteLocalRef (native_infoSTM);
				}
				// Keeps both managed arrays reachable until the JNI calls above are done.
				GC.KeepAlive (parameterNames);
				GC.KeepAlive (infoSTM);
			}
		}

		/// <summary>
		/// Cached delegate for the byteCountInDex bridge, made on first request.
		/// </summary>
		static Delegate cb_byteCountInDex;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third Register argument on ByteCountInDex; the runtime calls it to get the
		/// delegate it binds to that Java method.
		/// </summary>
		static Delegate GetByteCountInDexHandler ()
		{
			if (cb_byteCountInDex == null)
				cb_byteCountInDex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ByteCountInDex);
			return cb_byteCountInDex;
		}

		/// <summary>
		/// Called from Java. It finds the managed peer for native__this without taking ownership
		/// and calls the virtual ByteCountInDex, so a C# override decides the result.
		/// </summary>
		static int n_ByteCountInDex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ByteCountInDex ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/method[@name='byteCountInDex' and count(parameter)=0]"
		[Register ("byteCountInDex", "()I", "GetByteCountInDexHandler")]
		public override unsafe int ByteCountInDex ()
		{
			// Invokes the Java byteCountInDex with no arguments and returns its int.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("byteCountInDex.()I", this, null);
		}

		/// <summary>
		/// Cached delegate for the compareTo bridge, built once by the handler below.
		/// </summary>
		static Delegate cb_compareTo_Lcom_tencent_tinker_android_dex_DebugInfoItem_;
#pragma warning disable 0169
		static Delegate GetRawCompareTo_Lcom_tencent_tinker_android_dex_DebugInfoItem_Handler ()
		{
			if (cb_compareTo_Lcom_tencent_tinker_android_dex_DebugInfoItem_ == null)
				cb_compareTo_Lcom_tencent_tinker_android_dex_DebugInfoItem_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_RawCompareTo_Lcom_tencent_tinker_android_dex_DebugInfoItem_);
			return cb_compareTo_Lcom_tencent_tinker_android_dex_DebugInfoItem_;
		}

		/// <summary>
		/// A null native_o gives a null o, which is then passed on unchanged.
		/// </summary>
		static int n_RawCompareTo_Lcom_tencent_tinker_android_dex_DebugInfoItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_o)
		{
			global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem? o = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem> (native_o, JniHandleOwnership.DoNotTransfer);
			return __this.RawCompareTo (o);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='DebugInfoItem']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.tencent.tinker.android.dex.DebugInfoItem']]"
		[Register ("compareTo", "(Lcom/tencent/tinker/android/dex/DebugInfoItem;)I", "GetRawCompareTo_Lcom_tencent_tinker_android_dex_DebugInfoItem_Handler")]
		public virtual unsafe int RawCompareTo (global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem? o)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null o goes to Java as a null reference, IntPtr.Zero; otherwise its own handle
				// is passed.
				__args [0] = new JniArgumentValue ((o == null) ? IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("compareTo.(Lcom/tencent/tinker/android/dex/DebugInfoItem;)I", this, __args);
			} finally {
				// Keeps o alive until the Java call returns, so its handle is not released during
				// it.
				GC.KeepAlive (o);
			}
		}

		/// <summary>
		/// The as cast turns any argument that is not a DebugInfoItem, including null, into null
		/// before it reaches RawCompareTo.
		/// </summary>
		public override int CompareTo (Java.Lang.Object? o)
		{
			return RawCompareTo (o as global::Com.Tencent.Tinker.Android.Dex.DebugInfoItem);
		}

	}
}

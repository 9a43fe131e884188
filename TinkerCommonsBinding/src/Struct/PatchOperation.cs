/*
 * Wraps a Java patch-operation object that stores an op code, an index and an optional new item as
 * Java instance fields. Each property reads or writes its field directly over JNI on every access,
 * so nothing is cached on the managed side. The two constructors create the Java instance with or
 * without the item. TranslateOpToString asks Java for the text of an op code. The Java class is
 * declared generic in T, but NewItem is exposed as a plain Java.Lang.Object, so callers must cast
 * it.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Struct {
	[global::Android.Runtime.Register ("com/tencent/tinker/commons/dexpatcher/struct/PatchOperation", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public sealed class PatchOperation : global::Java.Lang.Object {

		// Gives other code in this assembly the raw JNI class handle held by the shared _members.
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java reference without creating a new Java object.
		internal PatchOperation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/commons/dexpatcher/struct/PatchOperation", typeof (PatchOperation));

		// Compile-time copies of the Java op constants, for use as the op argument and Op value.
		// For example, new PatchOperation(OpReplace, 5, item) passes 2 as op.
		[global::Android.Runtime.Register ("OP_ADD")]
		public const int OpAdd = 1;
		[global::Android.Runtime.Register ("OP_DEL")]
		public const int OpDel = 0;
		[global::Android.Runtime.Register ("OP_REPLACE")]
		public const int OpReplace = 2;

		// Gets and sets the Java int field index directly, so a write here is seen at once by Java
		// code holding the same object.
		[global::Android.Runtime.Register ("index")]
		public int Index {
			get {
				const string __id = "index.I";
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "index.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// The getter wraps whatever object the Java field holds. The setter makes a temporary
		// local reference, stores it into the field, and always deletes it afterwards.
		[global::Android.Runtime.Register ("newItem")]
		public global::Java.Lang.Object NewItem {
			get {
				const string __id = "newItem.Ljava/lang/Object;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "newItem.Ljava/lang/Object;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Holds the op code, which is compared against OpDel, OpAdd and OpReplace; this setter
		// does no range check on the value.
		[global::Android.Runtime.Register ("op")]
		public int Op {
			get {
				const string __id = "op.I";
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "op.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register(".ctor", "(II)V", "")]
		public unsafe PatchOperation (int op, int index)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, the constructor returns so that no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (op);
			__args [1] = new JniArgumentValue (index);
			// The handle must be set before FinishCreateInstance runs the Java constructor on
			// this.
			var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
		}

		[global::Android.Runtime.Register(".ctor", "(IILjava/lang/Object;)V", "")]
		public unsafe PatchOperation (int op, int index, global::Java.Lang.Object newItem)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The local reference for newItem is deleted in the finally block, and KeepAlive keeps
			// the managed wrapper valid until the call ends.
			IntPtr native_newItem = JNIEnv.ToLocalJniHandle (newItem);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (op);
				__args [1] = new JniArgumentValue (index);
				__args [2] = new JniArgumentValue (native_newItem);
				var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/Object;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/Object;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_newItem);
				global::System.GC.KeepAlive (newItem);
			}
		}

		// A static Java call that needs no instance. The returned Java string is converted to a
		// .NET string and its local reference is released.
		[global::Android.Runtime.Register ("translateOpToString", "(I)Ljava/lang/String;", "")]
		public static unsafe string TranslateOpToString (int op)
		{
			const string __id = "translateOpToString.(I)Ljava/lang/String;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (op);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}

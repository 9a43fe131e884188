/*
 * Defines the managed side of an abstract Java reader with four operations: read an int, read a
 * short, seek, and skip. Managed subclasses implement the abstract methods. The static `n_`
 * callbacks let Java code holding such an object call into those overrides. When Java hands back a
 * BufferIterator whose concrete type has no managed class, `BufferIteratorInvoker` wraps it and
 * forwards each call to the Java implementation. Position state lives in whichever object
 * implements the methods, so seek, skip and the reads affect each other there.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Ziputils.Ziputil {
	[global::Android.Runtime.Register ("com/tencent/tinker/ziputils/ziputil/BufferIterator", DoNotGenerateAcw=true)]
	public abstract partial class BufferIterator : global::Java.Lang.Object {

		/// <summary>
		/// Keyed by the Java class name, and shared by the constructor for creating the Java peer.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/tinker/ziputils/ziputil/BufferIterator", typeof (BufferIterator));

		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists.
		/// </summary>
		protected BufferIterator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='BufferIterator']/constructor[@name='BufferIterator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BufferIterator ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the Java peer is already bound, for example when Java constructed
			// the object first.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the readInt callback delegate. Like the other three below, it is created on first
		/// request and then reused.
		/// </summary>
		static Delegate cb_readInt;
#pragma warning disable 0169
		static Delegate GetReadIntHandler ()
		{
			if (cb_readInt == null)
				cb_readInt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, Int32>) n_ReadInt);
			return cb_readInt;
		}

		/// <summary>
		/// Looks up the managed object for the Java reference without taking ownership of it. It
		/// then returns the subclass's int, which goes back to Java as the call's result.
		/// </summary>
		static Int32 n_ReadInt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Tinker.Ziputils.Ziputil.BufferIterator __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.BufferIterator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadInt ();
		}
#pragma warning restore 0169

		static Delegate cb_readShort;
#pragma warning disable 0169
		static Delegate GetReadShortHandler ()
		{
			if (cb_readShort == null)
				cb_readShort = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, Int16>) n_ReadShort);
			return cb_readShort;
		}

		/// <summary>
		/// Java short and C# short are both signed 16-bit values, so the result passes through
		/// unchanged.
		/// </summary>
		static Int16 n_ReadShort (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Tinker.Ziputils.Ziputil.BufferIterator __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.BufferIterator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadShort ();
		}
#pragma warning restore 0169

		static Delegate cb_seek_I;
#pragma warning disable 0169
		static Delegate GetSeek_IHandler ()
		{
			if (cb_seek_I == null)
				cb_seek_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Seek_I);
			return cb_seek_I;
		}

		/// <summary>
		/// The parameter keeps the name `p0`. The value reaches the override exactly as Java sent
		/// it.
		/// </summary>
		static void n_Seek_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Ziputils.Ziputil.BufferIterator __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.BufferIterator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Seek (p0);
		}
#pragma warning restore 0169

		static Delegate cb_skip_I;
#pragma warning disable 0169
		static Delegate GetSkip_IHandler ()
		{
			if (cb_skip_I == null)
				cb_skip_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Skip_I);
			return cb_skip_I;
		}

		/// <summary>
		/// Same pattern as `n_Seek_I`, but it calls Skip.
		/// </summary>
		static void n_Skip_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Tinker.Ziputils.Ziputil.BufferIterator __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Ziputils.Ziputil.BufferIterator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Skip (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each abstract member's Register attribute names its Java method, its signature and the
		/// handler getter above. Together these link a managed override to the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("readInt", "()I", "GetReadIntHandler")]
		public abstract int ReadInt ();

		[global::Android.Runtime.Register ("readShort", "()S", "GetReadShortHandler")]
		public abstract short ReadShort ();

		[global::Android.Runtime.Register ("seek", "(I)V", "GetSeek_IHandler")]
		public abstract void Seek (int p0);

		[global::Android.Runtime.Register ("skip", "(I)V", "GetSkip_IHandler")]
		public abstract void Skip (int p0);

	}

	[global::Android.Runtime.Register ("com/tencent/tinker/ziputils/ziputil/BufferIterator", DoNotGenerateAcw=true)]
	internal partial class BufferIteratorInvoker : BufferIterator {

		/// <summary>
		/// Keyed by the same Java class name as the base, but with the invoker type as its managed
		/// type.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/tinker/ziputils/ziputil/BufferIterator", typeof (BufferIteratorInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Public, so the runtime can build an invoker around any Java handle of this abstract
		/// type.
		/// </summary>
		public BufferIteratorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='BufferIterator']/method[@name='readInt' and count(parameter)=0]"
		[Register ("readInt", "()I", "GetReadIntHandler")]
		public override unsafe int ReadInt ()
		{
			// The abstract invoke calls the Java method by its signature, so the concrete Java
			// subclass's code runs.
			return _members.InstanceMethods.InvokeAbstractInt32Method ("readInt.()I", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='BufferIterator']/method[@name='readShort' and count(parameter)=0]"
		[Register ("readShort", "()S", "GetReadShortHandler")]
		public override unsafe short ReadShort ()
		{
			return _members.InstanceMethods.InvokeAbstractInt16Method ("readShort.()S", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='BufferIterator']/method[@name='seek' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("seek", "(I)V", "GetSeek_IHandler")]
		public override unsafe void Seek (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passes the position to Java unchanged. Any bounds handling happens on the Java side.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("seek.(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.ziputils.ziputil']/class[@name='BufferIterator']/method[@name='skip' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("skip", "(I)V", "GetSkip_IHandler")]
		public override unsafe void Skip (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("skip.(I)V", this, __args);
		}

	}
}

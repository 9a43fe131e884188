/*
 * Lets managed code call a Java object that implements ByteInput through the IByteInput interface.
 * Validate checks the Java type before the base wrapper stores the handle. The constructor then
 * caches a global reference to the object's own class, and ReadByte looks up the method ID on that
 * class on first use and reuses it afterwards. n_ReadByte is the reverse path, through which Java
 * invokes a managed implementation, and Dispose frees the cached class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex.Util {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.tinker.android.dex.util']/interface[@name='ByteInput']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/util/ByteInput", DoNotGenerateAcw=true)]
	internal class IByteInputInvoker : global::Java.Lang.Object, global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput {

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance and freed
		/// in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Kept in a static field so the delegate handed to native code is created once and stays
		/// reachable instead of being garbage collected.
		/// </summary>
		static Delegate cb_readByte;

		/// <summary>
		/// Method ID cached per instance on the first ReadByte call; zero means it has not been
		/// looked up yet.
		/// </summary>
		IntPtr id_readByte;

		static IntPtr java_class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/util/ByteInput", typeof (IByteInputInvoker));

		/// <summary>
		/// Returns the managed IByteInput for a Java handle, with transfer deciding who releases
		/// the reference.
		/// </summary>
		public static global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so a Java object that is not a
		/// ByteInput is rejected with an InvalidCastException naming its real class instead of
		/// producing a broken wrapper.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tencent.tinker.android.dex.util.ByteInput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Setting the field to zero after the delete means a second Dispose skips the release
			// instead of deleting the same global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;

			base.Dispose (disposing);
		}

		public IByteInputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Looks up the object's own class rather than the interface, so method IDs resolve on
			// the implementing class; the local reference is promoted to a global one because it
			// must outlive this constructor.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate GetReadByteHandler ()
		{
			if (cb_readByte == null)
				cb_readByte = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_ReadByte);
			return cb_readByte;
		}

		/// <summary>
		/// Entry point that Java calls on a managed implementation: it finds the managed object for
		/// the handle without taking ownership of it and forwards to that object's ReadByte.
		/// </summary>
		static sbyte n_ReadByte (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.Util.IByteInput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadByte ();
		}

		public unsafe sbyte ReadByte ()
		{
			// The method ID is looked up on the cached class only once per instance; the method
			// returns sbyte because Java byte is signed.
			if (id_readByte == IntPtr.Zero)
				id_readByte = JNIEnv.GetMethodID (class_ref, "readByte", "()B");
			return JNIEnv.CallByteMethod (((global::Java.Lang.Object) this).Handle, id_readByte);
		}
	}
}

/*
 * Adapts a Java patch-listener callback interface to .NET events. Each small EventArgs class wraps
 * the arguments of one callback. The implementor is created as a Java object through JNI, keeps a
 * sender object, and forwards each callback to its matching handler field with that sender.
 * __IsEmpty reports whether any handler is still attached.
 */
namespace Com.Tencent.Bugly.Beta.Interfaces {
	using System;
	using Android.Runtime;

	public class ApplyFailureEventArgs : EventArgs {
		string p0;

		public ApplyFailureEventArgs (string p0)
		{
			this.p0 = p0;
		}

		public string P0 {
			get { return p0; }
		}
	}

	public class ApplySuccessEventArgs : EventArgs {
		string p0;

		public ApplySuccessEventArgs (string p0)
		{
			this.p0 = p0;
		}

		public string P0 {
			get { return p0; }
		}
	}

	public class DownloadFailureEventArgs : EventArgs {
		string p0;

		public DownloadFailureEventArgs (string p0)
		{
			this.p0 = p0;
		}

		public string P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Unlike the other argument classes, this one carries two long values, passed through
	/// unchanged in the order the callback supplies them.
	/// </summary>
	public class DownloadReceivedEventArgs : EventArgs {
		long p0;
		long p1;

		public DownloadReceivedEventArgs (long p0, long p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		public long P0 {
			get { return p0; }
		}

		public long P1 {
			get { return p1; }
		}
	}

	public class DownloadSuccessEventArgs : EventArgs {
		string p0;

		public DownloadSuccessEventArgs (string p0)
		{
			this.p0 = p0;
		}

		public string P0 {
			get { return p0; }
		}
	}

	public class PatchReceivedEventArgs : EventArgs {
		string p0;

		public PatchReceivedEventArgs (string p0)
		{
			this.p0 = p0;
		}

		public string P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// The registered Java name must match the class name passed to StartCreateInstance in the
	/// constructor, or the managed and Java sides would not correspond.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("mono/com/tencent/bugly/beta/interfaces/BetaPatchListenerImplementor")]
	internal sealed class IBetaPatchListenerImplementor : global::Java.Lang.Object, global::Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListener {

		/// <summary>
		/// Handlers receive this object as their sender instead of the implementor itself.
		/// </summary>
		object sender;

		public EventHandler<ApplyFailureEventArgs> OnApplyFailureHandler;
		public EventHandler<ApplySuccessEventArgs> OnApplySuccessHandler;
		public EventHandler<DownloadFailureEventArgs> OnDownloadFailureHandler;
		public EventHandler<DownloadReceivedEventArgs> OnDownloadReceivedHandler;
		public EventHandler<DownloadSuccessEventArgs> OnDownloadSuccessHandler;
		public EventHandler<PatchReceivedEventArgs> OnPatchReceivedHandler;
		public EventHandler OnPatchRollbackHandler;

		/// <summary>
		/// StartCreateInstance allocates the Java object with the no-argument signature "()V", and
		/// the base class takes over that local reference. FinishCreateInstance then runs the Java
		/// constructor on the resulting handle.
		/// </summary>
		public IBetaPatchListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/tencent/bugly/beta/interfaces/BetaPatchListenerImplementor", "()V", Array.Empty<JValue> ()),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", Array.Empty<JValue> ());
			this.sender = sender;
		}

		public void OnApplyFailure (string p0)
		{
			// Copying the delegate to a local first means a handler removed from another thread
			// after the null check cannot cause a NullReferenceException. The other callbacks use
			// the same pattern.
			var __h = OnApplyFailureHandler;
			if (__h != null)
				__h (sender, new ApplyFailureEventArgs (p0));
		}

		public void OnApplySuccess (string p0)
		{
			var __h = OnApplySuccessHandler;
			if (__h != null)
				__h (sender, new ApplySuccessEventArgs (p0));
		}

		public void OnDownloadFailure (string p0)
		{
			var __h = OnDownloadFailureHandler;
			if (__h != null)
				__h (sender, new DownloadFailureEventArgs (p0));
		}

		public void OnDownloadReceived (long p0, long p1)
		{
			var __h = OnDownloadReceivedHandler;
			// For example, OnDownloadReceived(512, 2048) raises args with P0 = 512 and P1 = 2048.
			if (__h != null)
				__h (sender, new DownloadReceivedEventArgs (p0, p1));
		}

		public void OnDownloadSuccess (string p0)
		{
			var __h = OnDownloadSuccessHandler;
			if (__h != null)
				__h (sender, new DownloadSuccessEventArgs (p0));
		}

		public void OnPatchReceived (string p0)
		{
			var __h = OnPatchReceivedHandler;
			if (__h != null)
				__h (sender, new PatchReceivedEventArgs (p0));
		}

		public void OnPatchRollback ()
		{
			var __h = OnPatchRollbackHandler;
			// This callback has no arguments, so a plain EventArgs is created on each call.
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		/// <summary>
		/// Returns true only when all seven handler fields are null, so one attached handler makes
		/// it false. The value must be non-null, or reading its fields throws.
		/// </summary>
		internal static bool __IsEmpty (IBetaPatchListenerImplementor value)
		{
			return value.OnApplyFailureHandler == null &&
				value.OnApplySuccessHandler == null &&
				value.OnDownloadFailureHandler == null &&
				value.OnDownloadReceivedHandler == null &&
				value.OnDownloadSuccessHandler == null &&
				value.OnPatchReceivedHandler == null &&
				value.OnPatchRollbackHandler == null;
		}
	}
}

/*
 * Turns each of six lifecycle callbacks of an IUILifecycleListener into a .NET handler call. The
 * implementor class is a Java-backed object. When one of its On* methods is called with a Context,
 * a View and a Java object, it packs those three values into the matching EventArgs type. It then
 * passes them, with the sender given at construction, to the handler stored in the matching field.
 * The six EventArgs classes have the same shape and only hold the three values read-only, and
 * __IsEmpty reports whether any handler is still attached.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Bugly.Beta.UI {

	/// <summary>
	/// Holds the three callback arguments exactly as received, with no null checks, so P0, P1 or P2
	/// may be null whenever the caller passed null; the other five EventArgs classes store their
	/// values the same way.
	/// </summary>
	public class CreateEventArgs : global::System.EventArgs {

		global::Android.Content.Context p0;
		global::Android.Views.View p1;
		global::Java.Lang.Object p2;

		public CreateEventArgs (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		public Android.Content.Context P0 {
			get { return p0; }
		}

		public Android.Views.View P1 {
			get { return p1; }
		}

		public Java.Lang.Object P2 {
			get { return p2; }
		}
	}

	public class DestroyEventArgs : global::System.EventArgs {

		global::Android.Content.Context p0;
		global::Android.Views.View p1;
		global::Java.Lang.Object p2;

		public DestroyEventArgs (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		public Android.Content.Context P0 {
			get { return p0; }
		}

		public Android.Views.View P1 {
			get { return p1; }
		}

		public Java.Lang.Object P2 {
			get { return p2; }
		}
	}

	public class PauseEventArgs : global::System.EventArgs {

		global::Android.Content.Context p0;
		global::Android.Views.View p1;
		global::Java.Lang.Object p2;

		public PauseEventArgs (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		public Android.Content.Context P0 {
			get { return p0; }
		}

		public Android.Views.View P1 {
			get { return p1; }
		}

		public Java.Lang.Object P2 {
			get { return p2; }
		}
	}

	public class ResumeEventArgs : global::System.EventArgs {

		global::Android.Content.Context p0;
		global::Android.Views.View p1;
		global::Java.Lang.Object p2;

		public ResumeEventArgs (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		public Android.Content.Context P0 {
			get { return p0; }
		}

		public Android.Views.View P1 {
			get { return p1; }
		}

		public Java.Lang.Object P2 {
			get { return p2; }
		}
	}

	public class StartEventArgs : global::System.EventArgs {

		global::Android.Content.Context p0;
		global::Android.Views.View p1;
		global::Java.Lang.Object p2;

		public StartEventArgs (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		public Android.Content.Context P0 {
			get { return p0; }
		}

		public Android.Views.View P1 {
			get { return p1; }
		}

		public Java.Lang.Object P2 {
			get { return p2; }
		}
	}

	public class StopEventArgs : global::System.EventArgs {

		global::Android.Content.Context p0;
		global::Android.Views.View p1;
		global::Java.Lang.Object p2;

		public StopEventArgs (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		public Android.Content.Context P0 {
			get { return p0; }
		}

		public Android.Views.View P1 {
			get { return p1; }
		}

		public Java.Lang.Object P2 {
			get { return p2; }
		}
	}
}
namespace Com.Tencent.Bugly.Beta.UI {

	/// <summary>
	/// The Register attribute binds this class to the given Java type name, and the same string is
	/// passed to StartCreateInstance in the constructor below.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/tencent/bugly/beta/ui/UILifecycleListenerImplementor")]
	internal sealed class IUILifecycleListenerImplementor : global::Java.Lang.Object, global::Com.Tencent.Bugly.Beta.UI.IUILifecycleListener {
		/// <summary>
		/// Object handed as the sender argument to every handler; it is set once in the constructor
		/// and not changed afterwards in this class.
		/// </summary>
		object sender;

		/// <summary>
		/// These are public delegate fields rather than events, so callers combine or clear
		/// delegates on them directly; a field left null means that callback is silently ignored.
		/// </summary>
		public global::System.EventHandler<CreateEventArgs> OnCreateHandler;
		public global::System.EventHandler<DestroyEventArgs> OnDestroyHandler;
		public global::System.EventHandler<PauseEventArgs> OnPauseHandler;
		public global::System.EventHandler<ResumeEventArgs> OnResumeHandler;
		public global::System.EventHandler<StartEventArgs> OnStartHandler;
		public global::System.EventHandler<StopEventArgs> OnStopHandler;

		/// <summary>
		/// StartCreateInstance creates the Java instance through the no-argument signature "()V"
		/// and gives its local reference to the base constructor, which takes ownership through
		/// TransferLocalRef. FinishCreateInstance then completes construction on that handle, so it
		/// must run after the base call has set Handle.
		/// </summary>
		public IUILifecycleListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/tencent/bugly/beta/ui/UILifecycleListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnCreate (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
		{
			// The field is copied to a local before the null check, so a handler cleared by
			// another thread between the check and the call cannot cause a null invocation; the
			// other five On* methods repeat this pattern.
			var __h = OnCreateHandler;
			if (__h != null)
				__h (sender, new CreateEventArgs (p0, p1, p2));
		}

		public void OnDestroy (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
		{
			var __h = OnDestroyHandler;
			if (__h != null)
				__h (sender, new DestroyEventArgs (p0, p1, p2));
		}

		public void OnPause (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
		{
			var __h = OnPauseHandler;
			if (__h != null)
				__h (sender, new PauseEventArgs (p0, p1, p2));
		}

		public void OnResume (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
		{
			var __h = OnResumeHandler;
			if (__h != null)
				__h (sender, new ResumeEventArgs (p0, p1, p2));
		}

		public void OnStart (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
		{
			var __h = OnStartHandler;
			if (__h != null)
				__h (sender, new StartEventArgs (p0, p1, p2));
		}

		public void OnStop (global::Android.Content.Context p0, global::Android.Views.View p1, global::Java.Lang.Object p2)
		{
			var __h = OnStopHandler;
			if (__h != null)
				__h (sender, new StopEventArgs (p0, p1, p2));
		}

		/// <summary>
		/// Returns true only when all six handler fields are null, for example once every
		/// subscriber has removed its delegate; passing a null value throws NullReferenceException
		/// on the first field access.
		/// </summary>
		internal static bool __IsEmpty (IUILifecycleListenerImplementor value)
		{
			return value.OnCreateHandler == null &&
				value.OnDestroyHandler == null &&
				value.OnPauseHandler == null &&
				value.OnResumeHandler == null &&
				value.OnStartHandler == null &&
				value.OnStopHandler == null;
		}
	}
}

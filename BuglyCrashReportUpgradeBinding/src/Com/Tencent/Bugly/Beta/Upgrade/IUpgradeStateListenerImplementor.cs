/*
 * Adapts the IUpgradeStateListener callbacks to C# event handlers. An instance is built with a
 * sender. Each of the five callbacks wraps its bool argument in the matching EventArgs type. It
 * then invokes the handler stored in the corresponding public field, passing that sender. The
 * Register attribute binds the class to the named Java type, so the constructor must create the
 * Java peer first.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Tencent.Bugly.Beta.Upgrade {
	[global::Android.Runtime.Register ("mono/com/tencent/bugly/beta/upgrade/UpgradeStateListenerImplementor")]
	internal sealed class IUpgradeStateListenerImplementor : Java.Lang.Object, IUpgradeStateListener {

		/// <summary>
		/// Passed unchanged as the sender argument to every handler this instance invokes.
		/// </summary>
		object sender;


		 /// <summary>
		 /// StartCreateInstance creates the Java peer for the "()V" constructor, and
		 /// TransferLocalRef hands this object ownership of that reference. FinishCreateInstance
		 /// then needs the resulting Handle.
		 /// </summary>
		 public IUpgradeStateListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/tencent/bugly/beta/upgrade/UpgradeStateListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((Java.Lang.Object) this).Handle, "()V");
		
			this.sender = sender;
		}


		public System.EventHandler<DownloadCompletedEventArgs> OnDownloadCompletedHandler;
		
		public void OnDownloadCompleted (bool p0)
		{
			// Copying the field to a local means a handler cleared between the null check and the
			// call cannot cause a null dereference. The other four callbacks do the same.
			var __h = OnDownloadCompletedHandler;
			if (__h != null)
				__h (sender, new Com.Tencent.Bugly.Beta.Upgrade.DownloadCompletedEventArgs (p0));
		}

		public System.EventHandler<UpgradeFailedEventArgs> OnUpgradeFailedHandler;
		
		public void OnUpgradeFailed (bool p0)
		{
			var __h = OnUpgradeFailedHandler;
			if (__h != null)
				__h (sender, new Com.Tencent.Bugly.Beta.Upgrade.UpgradeFailedEventArgs (p0));
		}

		public System.EventHandler<UpgradeNoVersionEventArgs> OnUpgradeNoVersionHandler;
		
		public void OnUpgradeNoVersion (bool p0)
		{
			var __h = OnUpgradeNoVersionHandler;
			if (__h != null)
				__h (sender, new Com.Tencent.Bugly.Beta.Upgrade.UpgradeNoVersionEventArgs (p0));
		}

		public System.EventHandler<UpgradeSuccessEventArgs> OnUpgradeSuccessHandler;
		
		public void OnUpgradeSuccess (bool p0)
		{
			var __h = OnUpgradeSuccessHandler;
			if (__h != null)
				__h (sender, new Com.Tencent.Bugly.Beta.Upgrade.UpgradeSuccessEventArgs (p0));
		}

		public System.EventHandler<UpgradingEventArgs> OnUpgradingHandler;
		
		public void OnUpgrading (bool p0)
		{
			var __h = OnUpgradingHandler;
			if (__h != null)
				__h (sender, new Com.Tencent.Bugly.Beta.Upgrade.UpgradingEventArgs (p0));
		}

		/// <summary>
		/// True only when all five handler fields are null. It dereferences value, so value must
		/// not be null.
		/// </summary>
		internal static bool __IsEmpty (IUpgradeStateListenerImplementor value)
		{
			return value.OnDownloadCompletedHandler == null && value.OnUpgradeFailedHandler == null && value.OnUpgradeNoVersionHandler == null && value.OnUpgradeSuccessHandler == null && value.OnUpgradingHandler == null;
		}
	}
}

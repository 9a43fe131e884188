/*
 * Carries the single bool passed to OnUpgrading to handlers, exposed through the getter-only P0.
 */
using System;
using Android.Runtime;
using Java.Interop;
		
namespace Com.Tencent.Bugly.Beta.Upgrade {
	public class UpgradingEventArgs : global::System.EventArgs
	{

		public UpgradingEventArgs (bool p0)
		{
			this.p0 = p0;
		}

		bool p0;
		public bool P0 {
			get { return p0; }
		}
	}
}

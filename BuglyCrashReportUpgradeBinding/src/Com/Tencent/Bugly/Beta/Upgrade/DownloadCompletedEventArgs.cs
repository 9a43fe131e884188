/*
 * Carries the single bool passed to OnDownloadCompleted to its handlers, exposed through the
 * getter-only P0.
 */
using System;
using Android.Runtime;
using Java.Interop;
		
namespace Com.Tencent.Bugly.Beta.Upgrade {
	public class DownloadCompletedEventArgs : global::System.EventArgs
	{

		public DownloadCompletedEventArgs (bool p0)
		{
			this.p0 = p0;
		}

		bool p0;
		public bool P0 {
			get { return p0; }
		}
	}
}

/*
 * Carries the result of an update check: a success flag plus an UpdateInfo whose versionName is
 * derived from its download url.
 */
using System;
using System.Linq;

namespace SolsaTor.Core.Update
{
	public class FindUpdateResp
	{
		public bool success { get; set; }
		public UpdateInfo update { get; set; }
	}

	public class UpdateInfo
	{
		public string memo { get; set; }
		public bool enabled { get; set; }
		public string version { get; set; }
		public string versionName {
			get {
				if (string.IsNullOrEmpty(this.url))
					return "";
				// For url "app_v1.2.apk", the part after the last dot is dropped and the rest is
				// split on '_'. The first piece starting with v or V gives "1.2". With no such
				// piece, the last piece is returned.
				var indexOfPoint = this.url.Contains('.') ? this.url.LastIndexOf('.') : this.url.Length;
				var noSuffixUrl = this.url.Substring(0, indexOfPoint);
				var arrayUrls = noSuffixUrl.Split('_');
				foreach (var url in arrayUrls) {
					if (url.ToLower().StartsWith("v"))
						return url.Substring(1);
				}
				return arrayUrls.LastOrDefault();
			}
		}
		public string url { get; set; }

		public int is_force{set;get;}
	}
}

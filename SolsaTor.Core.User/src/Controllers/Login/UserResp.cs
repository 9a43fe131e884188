/*
 * Data holder for one user's account, profile, device and channel fields, with no logic of its
 * own; its value-type properties are nullable, so an unset field stays null instead of zero or
 * false.
 */
using SolsaTor.Core.User;

namespace SolsaTor.Core.Controllers.Login {
	public class UserResp
	{
		public string uuid { get; set; }
		public string nick_name { get; set; }
		public string user_name { get; set; }
		public string user_pwd { get; set; }
		public string user_logo { get; set; }
		/// <summary>
		/// Gender comes from the SolsaTor.Core.User namespace imported above, and null leaves it
		/// unset.
		/// </summary>
		public Gender? user_gender { get; set; }
		public long? user_birth { get; set; }
		public string real_name { get; set; }
		public string user_phone { get; set; }
		public string user_id_card { get; set; }
		public string user_location { get; set; }
		public string user_education { get; set; }
		public long? tenant_id { get; set; }
		public string bind_account { get; set; }
		public string channel_id { get; set; }
		public long? channel_time { get; set; }
		public string open_id { get; set; }
		public string union_id { get; set; }
		public string mini_openid { get; set; }
		public string app_openid { get; set; }
		public string country { get; set; }
		public string province { get; set; }
		public string city { get; set; }
		public int? follow_status { get; set; }
		public bool? enabled { get; set; }
		public long? create_date { get; set; }
		/// <summary>
		/// This is a separate property from create_date, and nothing here derives one from the
		/// other.
		/// </summary>
		public string create_date_string { get; set; }
		public int? permission { get; set; }
		public string phone_sys { get; set; }
		public string phone_version { get; set; }
		public string phone_brand { get; set; }
		public string phone_model { get; set; }
		public string phone_imei { get; set; }
		public string channel_name { get; set; }
		public string channel_url { get; set; }
		public string apple_id { get; set; }
		public string height { get; set; }
		public string weight { get; set; }
		public string channel_code { get; set; }
		/// <summary>
		/// createDate and create_date are separate properties of the same long? type, so setting
		/// one leaves the other unchanged.
		/// </summary>
		public long? createDate { get; set; }
		public int? age { get; set; }
		public long? valid_date { get; set; }
	}
}

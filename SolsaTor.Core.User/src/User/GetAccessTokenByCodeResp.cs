/*
 * Data holder for token fields; expires_in is a non-nullable int, so it defaults to zero.
 */
namespace SolsaTor.Core.User
{
	public class GetAccessTokenByCodeResp
	{
		public string unionid { get; set; }
		public string openid { get; set; }
		public string uuid { get; set; }
		public int expires_in { get; set; }
		public string refresh_token { get; set; }
		public string access_token { get; set; }
	}
}

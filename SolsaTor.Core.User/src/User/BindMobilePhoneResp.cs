/*
 * Carries an existing uuid string and a has_wechat flag, with no logic.
 */
namespace SolsaTor.Core.User
{
	public class BindMobilePhoneResp
	{
		public string exist_uuid { get; set; }
		public bool has_wechat { get; set; }
	}
}

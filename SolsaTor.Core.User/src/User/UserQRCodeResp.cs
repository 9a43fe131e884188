/*
 * Holds one string property, user_qrcode, and has no behavior.
 */
namespace SolsaTor.Core.User
{
	public class UserQRCodeResp
	{
		public string user_qrcode { get; set; }
	}
}

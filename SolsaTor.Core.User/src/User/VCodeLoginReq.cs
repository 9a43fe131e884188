/*
 * Carries six string properties: a phone number, a code, and four phone system and device fields.
 */
namespace SolsaTor.Core.User
{
	public class VCodeLoginReq
	{
		public string MobilePhone { get; set; }
		public string VCode { get; set; }
		public string PhoneSystem { get; set; }
		public string PhoneVersion { get; set; }
		public string PhoneBrand { get; set; }
		public string PhoneModel { get; set; }
	}
}

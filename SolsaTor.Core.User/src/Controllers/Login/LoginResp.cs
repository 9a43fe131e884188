/*
 * Wraps a single UserResp value in a property named user.
 */
namespace SolsaTor.Core.Controllers.Login {
	public class LoginResp {
		public UserResp user { get; set; }
	}
}

/*
 * Carries the user's valid_date string, which GetUserInfoAsync hands to UserController.
 */
namespace SolsaTor.Core.HCService
{
    public class GetUserInfoResp
    {
        public EUser eUser {get;set;}
    }

    public class EUser
    {
        public string valid_date {get;set;}
    }
}

using System.Threading.Tasks;

namespace SelreLix.Xamarin.Services
{
    /// <summary>
    /// Sign in with Apple, where the platform registers it with the DependencyService; it is not
    /// registered on Android.
    /// </summary>
    public interface IAppleSignInService
    {
        /// <summary>The account signed in, or null when the user cancelled.</summary>
        Task<AppleAccount> SignInAsync();
    }

    public class AppleAccount
    {
        /// <summary>Apple's stable identifier of the user for this app.</summary>
        public string UserId { get; set; }
    }
}

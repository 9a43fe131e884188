using System.Threading.Tasks;

namespace SelreLix.Core.Utils
{
    public interface INotificationUtils
    {
        Task<bool> IsNotificationEnabledAsync();

        /// <summary>
        /// Opens the system page where the user can allow notifications.
        /// </summary>
        Task<bool> OpenAsync();
    }
}

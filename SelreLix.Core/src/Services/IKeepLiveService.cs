using System.Threading.Tasks;

namespace SelreLix.Core.Services
{
    /// <summary>
    /// Keeps the app running in the background (foreground service with a notification showing
    /// Title and Content) while a session is monitored.
    /// </summary>
    public interface IKeepLiveService
    {
        string Title { get; set; }

        string Content { get; set; }

        Task StartAsync();

        void Stop();
    }
}

using System.Threading.Tasks;
using Xamarin.Forms;

namespace SelreLix.Xamarin.Services
{
    /// <summary>Prints what a web view shows, through the platform's print manager.</summary>
    public interface IPrintService
    {
        bool CanPrint { get; }

        /// <summary>A null or blank job name uses the app's name.</summary>
        Task PrintAsync(WebView viewToPrint, string jobName);
    }
}

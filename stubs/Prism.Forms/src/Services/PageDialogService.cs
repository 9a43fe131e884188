// Stands in for Prism's Prism.Services.IPageDialogService and PageDialogService (Prism.Forms 7.x):
// alerts shown over the application's main page.
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Prism.Services
{
    public interface IPageDialogService
    {
        /// <summary>True when the user picks <paramref name="acceptButton"/>.</summary>
        Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton);
    }

    public class PageDialogService : IPageDialogService
    {
        public Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton)
            => Application.Current.MainPage.DisplayAlert(title, message, acceptButton, cancelButton);
    }
}

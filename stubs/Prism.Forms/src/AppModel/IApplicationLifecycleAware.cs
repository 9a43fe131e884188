// Stands in for Prism's Prism.AppModel.IApplicationLifecycleAware (Prism.Forms 7.x): the callbacks the
// page shown, and its view model, get when the application goes to the background and comes back.
namespace Prism.AppModel
{
    public interface IApplicationLifecycleAware
    {
        void OnResume();

        void OnSleep();
    }
}

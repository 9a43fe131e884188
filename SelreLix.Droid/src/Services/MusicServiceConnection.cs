/*
 * Receives the bound music service and asks it to show its foreground notification, using the
 * title, content and process controller that MusicService stored before binding.
 */
using Android.Content;
using Android.OS;
using Java.Lang;
using SelreLix.Xamarin;
using Xamarin.Essentials;
using Platform = Xamarin.Forms.Platform;

namespace SelreLix.Droid.Services
{
    public class MusicServiceConnection : Java.Lang.Object, IServiceConnection
    {
        private MusicService _musicService;
        private MusicForegroundServiceBase _service;

        public MusicServiceConnection(MusicService musicService)
        {
            _musicService = musicService;
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // The cast works only when the service's OnBind returns a MusicBinder, which
            // MusicForegroundServiceBase does.
            var asBinder = (MusicBinder)service;
            _service = asBinder.GetService();
            _service.StartNotification(_musicService.Title,_musicService.Content,_musicService.ProcessController);
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            // Only the local reference is cleared; the service itself is not stopped here.
            _service = null;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Android.Media;
using BRARENEX.Plugin.Audio.Downloader;
using BRARENEX.Plugin.Audio.Interface;
using BRARENEX.Plugin.Audio.Solution;
using BRARENEX.Plugin.Audio.Web;
using SelreLix.Core.Services;
using Tests.Shared;

namespace Monitoring.Tests
{
    /// <summary>Serves audio files over HTTP on 127.0.0.1, a few bytes for any name, and notes each one asked for.</summary>
    public sealed class AudioFiles : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<string> _served = new List<string>();

        public AudioFiles()
        {
            BaseUri = $"http://127.0.0.1:{BackendProcess.FreePort()}/audio/";
            _listener.Prefixes.Add(BaseUri);
            _listener.Start();
            Task.Run(Serve);
        }

        public string BaseUri { get; }

        public IReadOnlyList<string> Served
        {
            get { lock (_served) return _served.ToList(); }
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }
                var name = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.Substring("/audio/".Length));
                lock (_served) _served.Add(name);
                var body = new byte[512];
                context.Response.ContentLength64 = body.Length;
                await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            }
        }

        public void Dispose() => _listener.Close();
    }

    /// <summary>
    /// The plug-in's audio manager as a phone head makes it: downloads over HTTP and plays each
    /// track with the phone's media player.
    /// </summary>
    public class PhoneAudioManager : AudioManagerBase
    {
        public List<PhonePlayer> Players { get; } = new List<PhonePlayer>();

        protected override Func<IMediaPlayer> CreateMediaPlayer => () =>
        {
            var player = new PhonePlayer();
            lock (Players) Players.Add(player);
            return player;
        };

        protected override IDownloader CreatePlatformDownloader() => new HttpDownloader();

        protected override GetOSSClientUrlListReq ConvertToOSSClientUrlListReq(List<string> fileNamesWithExtension) =>
            new GetOSSClientUrlListReq { list = fileNamesWithExtension };

        public List<PhonePlayer> Playing()
        {
            lock (Players) return Players.Where(p => p.Player.IsPlaying).ToList();
        }
    }

    /// <summary>The media player interface over the phone's MediaPlayer.</summary>
    public class PhonePlayer : IMediaPlayer
    {
        private double _volume;

        public MediaPlayer Player { get; } = new MediaPlayer();

        public string FilePath { get; set; }

        public bool Loop
        {
            get => Player.Looping;
            set => Player.Looping = value;
        }

        public double Volume
        {
            get => _volume;
            set
            {
                _volume = value;
                Player.SetVolume((float)value, (float)value);
            }
        }

        public void Load(string filePath)
        {
            FilePath = filePath;
            Player.SetDataSource(filePath);
            Player.Prepare();
        }

        public void Start() => Player.Start();

        public void Pause() => Player.Pause();

        public void Release()
        {
            Player.Stop();
            Player.Release();
        }
    }

    /// <summary>The dialogs a controller shows, noted as the user would see them.</summary>
    public class Dialogs : IDialogService
    {
        public List<string> Shown { get; } = new List<string>();

        private Task Note(string text)
        {
            lock (Shown) Shown.Add(text);
            return Task.CompletedTask;
        }

        public Task AlertAsync(string message, string title = null) => Note(message);
        public Task AlertAsync(string message, string title, string acknowledgementText) => Note(message);
        public Task<bool?> ConfirmAsync(string message, string title = null, string confirmingText = "确定", string dismissiveText = "取消") => Task.FromResult<bool?>(true);
        public Task<string> InputAsync(string title = null, string message = null, string inputText = null, string inputPlaceholder = "请输入内容", string confirmingText = "确定", string dismissiveText = "取消") => Task.FromResult(inputText);
        public Task LoadingAsync(string message) => Note(message);
        public Task LoadingAsync(string message, string lottieAnimation) => Note(message);
        public Task DismissLoadingAsync() => Task.CompletedTask;
        public Task<int> SelectActionAsync(IList<string> actions, string title = null) => Task.FromResult(0);
        public Task SnackbarAsync(string message, int msDuration = 0) => Note(message);
        public Task<bool> SnackbarAsync(string message, string actionButtonText, int msDuration = 0) => Note(message).ContinueWith(_ => false);
    }
}

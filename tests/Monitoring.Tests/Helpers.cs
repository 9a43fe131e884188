/*
 * Provides two recording helpers for the session tests. An audio manager notes every media player
 * it creates and reports which ones are playing. A dialog service notes the text of alerts,
 * loading messages and snackbars, and answers prompts with fixed choices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Media;
using BRARENEX.Plugin.Audio.Droid;
using BRARENEX.Plugin.Audio.Interface;
using SelreLix.Core.Services;

namespace Monitoring.Tests
{
    /// <summary>
    /// The app's audio manager (BRARENEX.Plugin.Audio.Droid, as MainActivity registers it), with
    /// the media players it makes noted so that what plays can be seen.
    /// </summary>
    public class PhoneAudioManager : BRARENEX.Plugin.Audio.Droid.AudioManager
    {
        /// <summary>
        /// The field is looked up once by reflection; Playing reads it to reach each player's
        /// underlying Android MediaPlayer.
        /// </summary>
        private static readonly FieldInfo PlayerField = typeof(AndroidMediaPlayer).GetField("_player", BindingFlags.NonPublic | BindingFlags.Instance);
        private readonly List<AndroidMediaPlayer> _players = new List<AndroidMediaPlayer>();

        /// <summary>
        /// Wraps the base factory so that each player is noted before it is handed out. The cast
        /// throws if the base returns any other player type.
        /// </summary>
        protected override Func<IMediaPlayer> CreateMediaPlayer => () =>
        {
            var player = (AndroidMediaPlayer)base.CreateMediaPlayer();
            lock (_players) _players.Add(player);
            return player;
        };

        /// <summary>The players whose Android media player is playing.</summary>
        public List<AndroidMediaPlayer> Playing()
        {
            // Builds a snapshot under the lock. Stopped players stay in _players and simply drop
            // out of the result.
            lock (_players) return _players.Where(p => ((MediaPlayer)PlayerField.GetValue(p)).IsPlaying).ToList();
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
        /// <summary>
        /// Confirmations always answer true and inputs return the given inputText, so a controller
        /// never waits on a user.
        /// </summary>
        public Task<bool?> ConfirmAsync(string message, string title = null, string confirmingText = "确定", string dismissiveText = "取消") => Task.FromResult<bool?>(true);
        public Task<string> InputAsync(string title = null, string message = null, string inputText = null, string inputPlaceholder = "请输入内容", string confirmingText = "确定", string dismissiveText = "取消") => Task.FromResult(inputText);
        public Task LoadingAsync(string message) => Note(message);
        public Task LoadingAsync(string message, string lottieAnimation) => Note(message);
        public Task DismissLoadingAsync() => Task.CompletedTask;
        /// <summary>
        /// Always picks the first action.
        /// </summary>
        public Task<int> SelectActionAsync(IList<string> actions, string title = null) => Task.FromResult(0);
        public Task SnackbarAsync(string message, int msDuration = 0) => Note(message);
        /// <summary>
        /// Notes the message, then reports the action button as not pressed.
        /// </summary>
        public Task<bool> SnackbarAsync(string message, string actionButtonText, int msDuration = 0) => Note(message).ContinueWith(_ => false);
    }
}

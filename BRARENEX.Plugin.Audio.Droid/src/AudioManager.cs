using System;
using System.Collections.Generic;
using BRARENEX.Plugin.Audio.Downloader;
using BRARENEX.Plugin.Audio.Interface;
using BRARENEX.Plugin.Audio.Solution;
using BRARENEX.Plugin.Audio.Web;

namespace BRARENEX.Plugin.Audio.Droid
{
    /// <summary>
    /// The audio manager on Android: each track plays through Android's MediaPlayer, files are
    /// downloaded over HTTP, and download links are asked for as the Android app's.
    /// </summary>
    public class AudioManager : AudioManagerBase
    {
        protected override Func<IMediaPlayer> CreateMediaPlayer => () => new AndroidMediaPlayer();

        protected override IDownloader CreatePlatformDownloader() => new HttpDownloader();

        protected override GetOSSClientUrlListReq ConvertToOSSClientUrlListReq(List<string> fileNamesWithExtension)
        {
            return new GetOSSClientUrlListReq
            {
                list = fileNamesWithExtension,
                typeCode = "android",
            };
        }
    }
}

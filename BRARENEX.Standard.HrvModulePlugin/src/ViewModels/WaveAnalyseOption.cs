namespace BRARENEX.Standard.HrvModulePlugin.ViewModels
{
    /// <summary>
    /// How often the wave analyser reports. Real time: a result for every snapshot added, over the
    /// window that ends with it. Otherwise: one result per full window of new snapshots.
    /// </summary>
    public class WaveAnalyseOption
    {
        public WaveAnalyseOption(bool isRealTime)
        {
            IsRealTime = isRealTime;
        }

        public bool IsRealTime { get; }
    }
}

namespace BRARENEX.Standard.HrvModulePlugin.ViewModels
{
    /// <summary>
    /// Bounds of the snapshot values the wave analyser accepts. A snapshot whose MeanHr is outside
    /// its bounds (such as the -1 of a step without data) counts as missing as a whole; any other
    /// value outside its bounds counts as missing on its own.
    /// </summary>
    public class WaveRange
    {
        public double MeanHrBottom { get; } = 30;
        public double MeanHrTop { get; } = 200;
        public double SdnnBottom { get; } = 1;
        public double SdnnTop { get; } = 300;
        public double RmssdBottom { get; } = 1;
        public double RmssdTop { get; } = 300;
        public double LfnormBottom { get; } = 1;
        public double LfnormTop { get; } = 100;
    }
}

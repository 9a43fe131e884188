/*
 * Snapshot of every HRV metric from the HRV model at the moment of an update, together with the
 * update's original event arguments, published on the event bus each time HRV data changes. Its
 * properties mirror the model's fields and types one to one.
 */
using SelreLix.Core.Events;
using SelreLix.MindBody.HRV.ViewModel;

namespace SolsaTor.CYRALIN.Core.Listeners
{
    public class HRVDataEvent : EventBase
    {
        public HRVDataUpdatedEventArgs Args { get; set; }
        public double HeartRate { get; set; }
        public double HeartRateTenAvg { get; set; }
        public double MeanRate { get; set; }
        public float LFNorm { get; set; }
        public float HFNorm { get; set; }
        public float LF { get; set; }
        public float HF { get; set; }
        public float LFDivideHF { get; set; }
        public double PNN50 { get; set; }
        public double RMSSD { get; set; }
        public double SDNN { get; set; }
        public double SDSD { get; set; }
        public float TP { get; set; }
        public double SD1 { get; set; }
        public double SD2 { get; set; }
        public float VLF { get; set; }
    }
}

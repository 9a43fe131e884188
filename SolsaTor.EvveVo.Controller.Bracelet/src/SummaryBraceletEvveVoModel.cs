/*
 * Tracks progress of the offline summary replay: the controller sets TotalCount after starting,
 * then increments CurrentCount once per record, and that setter recomputes Percent. TotalCount
 * must be set before counting begins, because Percent divides by it.
 */
using SolsaTor.CYRALIN.Core;

namespace SolsaTor.EvveVo.Controller.Bracelet
{
    public class SummaryBraceletEvveVoModel : BraceletEvveVoModelBase
    {

        private int totalCount;
        private double percent;
        private int currentCount;

        public int TotalCount
        {
            get => totalCount;
            set => SetProperty(ref totalCount, value);
        }
        public double Percent
        {
            get => percent;
            set => SetProperty(ref percent, value);
        }
        public int CurrentCount
        {
            get => currentCount;
            set
            {
                // Percent is recomputed only when SetProperty reports that the count changed.
                if (SetProperty(ref currentCount, value))
                {
                    // Progress as a fraction 0–1; with 3000 total and 1500 done, 0.5. A zero total
                    // yields infinity or NaN.
                    Percent = (double)value / TotalCount;
                }
            }
        }
    }
}

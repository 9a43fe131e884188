using System;

namespace SelreLix.MindBody.HRV.ViewModel
{
    /// <summary>
    /// Raised at each calculation step. UpdateSucceed is false when the window held too few beats;
    /// the model then keeps the indices of the last successful step.
    /// </summary>
    public class HRVDataUpdatedEventArgs : EventArgs
    {
        public HRVDataUpdatedEventArgs(bool updateSucceed)
        {
            UpdateSucceed = updateSucceed;
        }

        public bool UpdateSucceed { get; }
    }

    /// <summary>
    /// The update of one calculation step, stamped with its position from the session start.
    /// </summary>
    public class DataUpdatedEventArgs : HRVDataUpdatedEventArgs
    {
        public DataUpdatedEventArgs(TimeSpan currentTime, bool updateSucceed) : base(updateSucceed)
        {
            CurrentTime = currentTime;
        }

        public TimeSpan CurrentTime { get; }
    }
}

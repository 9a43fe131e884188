/*
 * Event argument types for upgrade progress: the fraction of the package sent, the milliseconds
 * left in the result wait, and the final outcome.
 */
using System;

namespace SolsaTor.Core.Device
{
    public class SendPackPercentChangedEventArgs : EventArgs
    {
        public double Percent { get; set; }
        public SendPackPercentChangedEventArgs(double percent)
        {
            Percent = percent;
        }
    }

    public class RemainingTimChangedEventArgs : EventArgs
    {
        public double Remaining { get; set; }
        public RemainingTimChangedEventArgs(double remaining)
        {
            Remaining = remaining;
        }
    }

    public class UpgradeCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Succeed is false whenever Error holds a message.
        /// </summary>
        public bool Succeed { get; set; }
        public string Error { get; set; }
    }
}

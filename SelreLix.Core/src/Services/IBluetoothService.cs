using System.Threading.Tasks;

namespace SelreLix.Core.Services
{
    /// <summary>
    /// Bluetooth adapter control and the permissions a scan needs.
    /// </summary>
    public interface IBluetoothService
    {
        /// <summary>
        /// The device has Bluetooth LE hardware.
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// The adapter is switched on.
        /// </summary>
        bool IsOpen { get; }

        bool Close();

        /// <summary>
        /// Switches the adapter on, asking the user when needed; true when it is on.
        /// </summary>
        Task<bool> OpenAsync();

        /// <summary>
        /// Asks for the Bluetooth and location permissions; false at the first one refused.
        /// </summary>
        Task<bool> RequestPermissions();

        /// <summary>
        /// Starts reporting adapter state changes (and warning when Bluetooth goes off).
        /// </summary>
        void WatchBluetoothAlive();

        void StopWatchBluetoothAlive();
    }
}

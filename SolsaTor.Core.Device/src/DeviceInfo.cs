/*
 * Holds one stored device's endpoint, current and latest version, UUID, name, enabled flag and
 * type. DeviceManager keeps these records in a dictionary, using UUID as the key when Set is given
 * only the record, and saves them as JSON. Properties backed by fields raise change notifications
 * through SetProperty.
 */
using SelreLix.Core.IO;
using SelreLix.Core.Mvvm;

namespace SolsaTor.Core.Device
{
    public class DeviceInfo : NotifyPropertyChanged
    {
        //linker连接器
        private IEndPoint endPoint;
        /// <summary>
        /// 设备连接器
        /// </summary>
        public IEndPoint EndPoint
        {
            get { return endPoint; }
            set { SetProperty(ref endPoint, value); }
        }
        //当前版本
        private string currentVersion;
        /// <summary>
        /// 当前版本
        /// </summary>
        public string CurrentVersion
        {
            get { return currentVersion; }
            set { SetProperty(ref currentVersion, value); }
        }
        //最新版本
        private string latestVersion;
        public string LatestVersion
        {
            get { return latestVersion; }
            set { SetProperty(ref latestVersion, value); }
        }
        /// <summary>
        /// 设备编号
        /// </summary>
        public string UUID { get; set; }
        /// <summary>
        /// UUID above and DeviceType below are plain auto-properties, so changing them raises no
        /// notification.
        /// </summary>
        private string deviceName;
        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName
        {
            get { return deviceName; }
            set { SetProperty(ref deviceName, value); }
        }
        private bool isEnabled;
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsEnabled
        {
            get { return isEnabled; }
            set { SetProperty(ref isEnabled, value); }
        }
        public DeviceType DeviceType { get; set; }
    }
}

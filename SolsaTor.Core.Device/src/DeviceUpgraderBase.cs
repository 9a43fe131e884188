/*
 * Runs a firmware upgrade as a fixed sequence, and subclasses fill in the device-specific steps.
 * UpgradeAsync checks the address and endpoint, runs the permission hook and fetches the package.
 * It then replaces the data producer with a fresh one and opens it. Once the connection is open,
 * it resets the progress values and hands the package to SendPackAsync. Each failure before
 * sending is reported through UpgradeCompleted with Succeed false and a message. After sending,
 * the subclass is responsible for raising the final UpgradeCompleted.
 */
using SolsaTor.Core.Web;
using SelreLix.Core.IO;
using SelreLix.Core.Mvvm;
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace SolsaTor.Core.Device
{
    public abstract class DeviceUpgraderBase : NotifyPropertyChanged
    {
        #region Protected Fields
        /// <summary>
        /// Connection to the device. UpgradeAsync closes any previous instance before creating a
        /// new one, and subclasses send packets through it.
        /// </summary>
        protected IDataProducer dataProducer;
        /// <summary>
        /// Assigned before CreateDataProducer runs, so a subclass factory can read the target
        /// device from it.
        /// </summary>
        protected IEndPoint endPoint;
        #endregion

        #region Private Fields
        /// <summary>
        /// In milliseconds: the subclass compares it with Stopwatch milliseconds and counts
        /// RemainingTime down from it. The default of 60000 is one minute.
        /// </summary>
        private double timeOut = 60000;
        private double sendPackPercent;
        private double remainingTime;
        /// <summary>
        /// Milliseconds to wait after each chunk is sent. Zero or less means the chunks are sent
        /// back to back.
        /// </summary>
        private int sendPackInterval;
        #endregion

        #region Protected Abstracts
        protected abstract IDataProducer CreateDataProducer();
        protected abstract Task SendPackAsync(byte[] bytes);
        #endregion

        #region Public Properties
        public double SendPackPercent
        {
            get => sendPackPercent;
            // The extra progress event fires only when SetProperty returns true.
            protected set { if (SetProperty(ref sendPackPercent, value)) OnSendPackPercentChanged(value); }
        }

        public double TimeOut
        {
            get => timeOut;
            set => SetProperty(ref timeOut, value);
        }

        public double RemainingTime
        {
            get => remainingTime;
            protected set { if (SetProperty(ref remainingTime, value)) OnRemainingTimeChanged(value); }
        }

        public int SendPackInterval
        {
            get => sendPackInterval;
            set => SetProperty(ref sendPackInterval, value);
        }

        /// <summary>
        /// Chooses where DownloadPackAsync reads the package from: an embedded resource or a file
        /// when true, HTTP when false.
        /// </summary>
        public bool IsLocal { get; set; }
        #endregion

        #region Events
        public event EventHandler<RemainingTimChangedEventArgs> RemainingTimeChanged;
        protected void OnRemainingTimeChanged(double remaining)
        {
            RemainingTimeChanged?.Invoke(this, new RemainingTimChangedEventArgs(remaining));
        }

        public event EventHandler<SendPackPercentChangedEventArgs> SendPackPercentChanged;
        protected void OnSendPackPercentChanged(double percent)
        {
            SendPackPercentChanged?.Invoke(this, new SendPackPercentChangedEventArgs(percent));
        }

        public event EventHandler<UpgradeCompletedEventArgs> UpgradeCompleted;
        protected void OnUpgradeCompleted(UpgradeCompletedEventArgs e)
        {
            UpgradeCompleted?.Invoke(this, e);
        }
        #endregion

        #region Protected Virtual Methods
        /// <summary>
        /// An empty string means the upgrade may proceed. Any other text stops it and becomes the
        /// reported Error.
        /// </summary>
        protected virtual Task<string> CheckPermissionsAsync() => Task.Run(() => string.Empty);
        #endregion

        #region Virtual Methods
        public virtual async Task UpgradeAsync(string uri, IEndPoint endPoint)
        {
            if (string.IsNullOrEmpty(uri))
            {
                OnUpgradeCompleted(new UpgradeCompletedEventArgs
                {
                    Succeed = false,
                    Error = "固件下载地址错误"
                });
                return;
            }
            if (endPoint == null)
            {
                OnUpgradeCompleted(new UpgradeCompletedEventArgs
                {
                    Succeed = false,
                    Error = "设备信息错误"
                });
                return;
            }

            var permission = await CheckPermissionsAsync();
            if (!string.IsNullOrEmpty(permission))
            {
                OnUpgradeCompleted(new UpgradeCompletedEventArgs
                {
                    Succeed = false,
                    Error = permission
                });
                return;
            }

            var pack = await DownloadPackAsync(uri);
            if (pack == null || pack.Length == 0)
            {
                OnUpgradeCompleted(new UpgradeCompletedEventArgs
                {
                    Succeed = false,
                    Error = "固件包获取失败"
                });
                return;
            }

            //断开连接
            if (dataProducer != null)
            {
                // The old connection is closed before the field is replaced by the new producer.
                await dataProducer.Close();
            }
            this.endPoint = endPoint;
            dataProducer = CreateDataProducer();
            // Handlers are attached before Open, so events raised while opening already reach the
            // overrides.
            dataProducer.Opened += DataProducer_Opened;
            dataProducer.DataReceived += DataProducer_DataReceived;
            var ok = await dataProducer.Open();
            if (ok)
            {
                SendPackPercent = 0;
                // RemainingTime starts at the full timeout and is counted down by the subclass
                // while it waits for the device's answer.
                RemainingTime = TimeOut;
                // On this path nothing is reported here; SendPackAsync raises UpgradeCompleted
                // itself.
                await SendPackAsync(pack);
            }
            else
            {
                OnUpgradeCompleted(new UpgradeCompletedEventArgs
                {
                    Succeed = false,
                    Error = "连接设备失败"
                });
            }
        }

        /// <summary>
        /// Empty hook; a subclass overrides it to pick the upgrade result out of incoming data.
        /// </summary>
        protected virtual void DataProducer_DataReceived(object sender, DataReceivedEventArgs e)
        {
        }

        protected virtual void DataProducer_Opened(object sender, EventArgs e)
        {
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Returns the whole package in memory, or null on any exception. UpgradeAsync treats null
        /// or an empty array as a failed fetch.
        /// </summary>
        protected async Task<byte[]> DownloadPackAsync(string uri)
        {
            if (IsLocal)
            {
                try
                {
                    Assembly assembly = GetType().Assembly;
                    // The uri is used as a manifest resource name, searched in the assembly of the
                    // runtime subclass type rather than this base class's assembly.
                    Stream stream = assembly.GetManifestResourceStream(uri);
                    var pack = new byte[stream.Length];
                    await stream.ReadAsync(pack, 0, pack.Length);
                    return pack;
                }
                catch
                {
                    try
                    {
                        // If reading the resource throws, the same string is tried as a file path.
                        return File.ReadAllBytes(uri);
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
            else
            {
                try
                {
                    using (HttpClient httpClient = new HttpClient())
                    {
                        // This HTTP timeout is fixed at 60 seconds and does not follow the TimeOut
                        // property.
                        httpClient.Timeout = TimeSpan.FromSeconds(60);
                        using (Stream sourceStream = await httpClient.GetStreamAsync(uri))
                        {
                            using (MemoryStream destinationStream = new MemoryStream())
                            {
                                await sourceStream.CopyToAsync(destinationStream);
                                return destinationStream.ToArray();
                            }
                        }
                    }
                }
                catch
                {
                    return null;
                }
            }
        }
        #endregion
    }
}

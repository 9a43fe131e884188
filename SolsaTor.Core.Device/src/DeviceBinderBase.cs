/*
 * Scans for devices through a data producer manager that a subclass creates, then connects to a
 * chosen device to read its version and device ID. ScanDeviceAsync checks permissions, clears the
 * device list, builds a fresh manager and attaches the abstract session and timeout handlers to
 * it. DoSessionUpdated and DoScanTimeoutElapsed hold the shared logic for filling
 * DeviceCollection. Bind opens a data producer whose Opened and DataReceived handlers ask for the
 * version first and the device ID after the version arrives, storing both in two fields. Bind
 * polls those fields, resends the version request a limited number of times, then closes the
 * connection and raises DeviceInfoReceived; failures raise BindDeviceCompleted with an error
 * message.
 */
using BRARENEX.Device.Base.Data;
using SolsaTor.Core.Common.Extensions;
using SolsaTor.Core.Device;
using SelreLix.Core.Codec;
using SelreLix.Core.IO;
using SelreLix.Core.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using DataReceivedEventArgs = SelreLix.Core.IO.DataReceivedEventArgs;

namespace SolsaTor.Core.Device
{
    public abstract class DeviceBinderBase : NotifyPropertyChanged
    {
        #region 属性
        private IDataProducerManager dataProducerManager;
        /// <summary>
        /// 数据通话管理器
        /// </summary>
        public IDataProducerManager DataProducerManager
        {
            get { return dataProducerManager; }
            // ScanDeviceAsync replaces this with a new manager on every scan, and SetProperty
            // raises a change notification.
            protected set { SetProperty(ref dataProducerManager, value); }
        }
        /// <summary>
        /// 设备筛选名
        /// </summary>
        public List<string> Filters { get; set; }
        /// <summary>
        /// 请求设备信息次数
        /// </summary>
        public int RequestInfoTimes { get; set; } = 3;
        /// <summary>
        /// 超时时间
        /// </summary>
        public TimeSpan TimeOut { get; set; } = TimeSpan.FromSeconds(10);
        /// <summary>
        /// 是否本地
        /// </summary>
        public bool IsLocal { get; set; }
        /// <summary>
        /// 设备列表
        /// </summary>
        public ObservableCollection<IEndPoint> DeviceCollection { get; private set; }
        /// <summary>
        /// 数据通话器
        /// </summary>
        protected IDataProducer dataProducer;
        /// <summary>
        /// 当前设备
        /// </summary>
        private IEndPoint currentDevice;
        /// <summary>
        /// Bind uses this as the default device when it is called without one, and each new scan
        /// resets it to null.
        /// </summary>
        public IEndPoint CurrentDevice
        {
            get { return currentDevice; }
            set { SetProperty(ref currentDevice, value); }
        }
        /// <summary>
        /// 是否正在搜索
        /// </summary>
        private bool isScanning;
        /// <summary>
        /// Set to true just before the manager starts scanning, and back to false when the start
        /// fails, on StopScanDeviceAsync and after a scan timeout. ScanDeviceAsync's guard reads
        /// the manager's own IsScanning, not this flag.
        /// </summary>
        public bool IsScanning
        {
            get { return isScanning; }
            set { SetProperty(ref isScanning, value); }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 搜索超时
        /// </summary>
        public event EventHandler ScanTimeOut;
        protected void OnScanTimeOut(EventArgs e)
        {
            if (ScanTimeOut != null)
                ScanTimeOut(this, e);
        }

        /// <summary>
        /// The local path of Bind raises this for both success and failure. The connected path
        /// raises it only for failures, because success there is reported through
        /// DeviceInfoReceived.
        /// </summary>
        public event EventHandler<BindDeviceCompletedEventArgs> BindDeviceCompleted;
        protected void OnBindDeviceCompleted(BindDeviceCompletedEventArgs e)
        {
            if (BindDeviceCompleted != null)
                BindDeviceCompleted(this, e);
        }

        /// <summary>
        /// 收到设备信息
        /// </summary>
        public event EventHandler<DeviceInfoReceivedEventArgs> DeviceInfoReceived;
        protected void OnDeviceInfoReceived(DeviceInfoReceivedEventArgs e)
        {
            if (DeviceInfoReceived != null)
                DeviceInfoReceived(this, e);
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Filters is created empty, which means no filtering. It keeps a public setter, so it can
        /// still be replaced or set to null later.
        /// </summary>
        public DeviceBinderBase()
        {
            Filters = new List<string>();
            DeviceCollection = new ObservableCollection<IEndPoint>();
        }
        #endregion

        #region 方法

        /// <summary>
        /// 权限校验，返回请开启所需权限，返回空或则null表示权限充足
        /// </summary>
        /// <returns></returns>
        protected virtual Task<string> CheckPermissionsAsync()
        {
            // The default reports no missing permission. An override returns a non-empty message,
            // which makes ScanDeviceAsync stop and return that message unchanged.
            return Task.Run(() => { return ""; });
        }
        /// <summary>
        /// 扫描设备
        /// </summary>
        /// <returns></returns>
        public async Task<string> ScanDeviceAsync()
        {
            // A call made while the current manager is still scanning returns this message and
            // changes no state. On the first call there is no manager yet, so the scan goes ahead.
            if (DataProducerManager != null && DataProducerManager.IsScanning)
                return "正在搜索设备中";

            var error = await CheckPermissionsAsync();

            if (string.IsNullOrEmpty(error))
            {
                //重新搜索设备
                DeviceCollection.Clear();
                // Clearing the selection stops Bind() with no argument from binding a device found
                // by an earlier scan.
                CurrentDevice = null;
                // Handlers are attached to this new instance. StopScanDeviceAsync detaches them
                // from whichever manager is current when it runs.
                DataProducerManager = CreateDataProducerManager();
                DataProducerManager.TimeOut = TimeOut;
                DataProducerManager.ScanTimeoutElapsed += DataProducerManager_ScanTimeoutElapsed;
                DataProducerManager.SessionUpdated += DataProducerManager_SessionUpdated;
                IsScanning = true;
                // StartScanAsync reports failure by returning an exception object instead of
                // throwing. Null means the scan started, and the method then returns an empty
                // string.
                var exception = await DataProducerManager.StartScanAsync();

                if (exception != null)
                {
                    IsScanning = false;
                    return "搜索设备失败";
                }
                return string.Empty;
            }
            return error;
        }

        protected abstract IDataProducerManager CreateDataProducerManager();
        
        /// <summary>
        /// A session is kept only if its lowercased name contains one of the filter entries. The
        /// entries themselves are compared as stored. For example, with Filters ["ble"] the name
        /// "MyBLE-01" becomes "myble-01" and passes.
        /// </summary>
        protected void DoSessionUpdated(SessionUpdateEventArgs e)
        {
            //筛选
            if (Filters != null && Filters.Count > 0)
            {
                // When any filter is set, sessions without a name are dropped. With no filters,
                // every session, named or not, is added.
                if (string.IsNullOrEmpty(e.Session.Name) ||
                    !Filters.Any(f => e.Session.Name.ToLower().Contains(f)))
                    return;
            }

            // Contains uses the endpoint's Equals, so a session that is reported again is not
            // added a second time.
            if (!DeviceCollection.Contains(e.Session))
                DeviceCollection.Add(e.Session);
        }

        protected abstract void DataProducerManager_SessionUpdated(object sender, SessionUpdateEventArgs e);

        /// <summary>
        /// 停止扫描设备
        /// </summary>
        /// <returns></returns>
        public async Task StopScanDeviceAsync()
        {
            // Safe to call when no scan has run. IsScanning ends up false in every case.
            if (DataProducerManager != null)
            {
                if (DataProducerManager.IsScanning)
                {
                    await DataProducerManager.StopScanAsync();
                }
                DataProducerManager.ScanTimeoutElapsed -= DataProducerManager_ScanTimeoutElapsed;
                DataProducerManager.SessionUpdated -= DataProducerManager_SessionUpdated;
            }
            IsScanning = false;
        }

        /// <summary>
        /// 绑定设备
        /// </summary>
        /// <param name="device"></param>
        public virtual async void Bind(IEndPoint device = null)
        {
            // Bind is async void, so callers cannot await it; every outcome comes only through the
            // events. A null argument falls back to CurrentDevice, which may also be null.
            if (device == null)
                device = CurrentDevice;

            // Local mode opens no connection. It succeeds exactly when a device is available.
            if (IsLocal)
            {
                OnBindDeviceCompleted(device != null ?
                    new BindDeviceCompletedEventArgs() { BindSucceed = true, Device = device } :
                    new BindDeviceCompletedEventArgs() { BindSucceed = false, Error = "绑定设备不能为空" });
            }
            else
            {
                // The previous producer's handlers are detached, and the producer is closed if
                // open, so its late replies cannot write into the result fields of this bind.
                if (dataProducer != null)
                {
                    dataProducer.Opened -= DataProducer_Opened;
                    dataProducer.DataReceived -= DataProducer_DataReceived;
                    if (dataProducer.State == DataProducerState.Opened)
                        await dataProducer.Close();
                }
                // Clearing both results makes the wait loop below end only on replies from this
                // connection.
                _versionData = null;
                _deviceIdData = null;
                // A null producer, for example when no device could be resolved, is reported with
                // the same "device is empty" error as local mode.
                dataProducer = CreateDataProducer(device);
                if (dataProducer == null)
                {
                    OnBindDeviceCompleted(
                        new BindDeviceCompletedEventArgs()
                        {
                            BindSucceed = false,
                            Error = "绑定设备不能为空",
                        });
                    return;
                }
                // Handlers are attached before Open so that the Opened event sends the first
                // version request.
                dataProducer.Opened += DataProducer_Opened;
                dataProducer.DataReceived += DataProducer_DataReceived;

                if (await dataProducer.Open())
                {
                    // Counts the resends after the first wait. With RequestInfoTimes 3 this gives
                    // 2 resends, so 3 waits in all. A value of 1 or less allows only the first
                    // wait before failing.
                    int remainingRequestInfoTimes = RequestInfoTimes - 1;
                    //等待收到信息reader数据
                    while (true)
                    {
                        await Task.Run(async () =>
                        {
                            // Polls once a second for at most a fixed 10 seconds, until both
                            // fields are set. The TimeOut property is not used for this wait.
                            Stopwatch watch = new Stopwatch();
                            watch.Start();
                            while ((watch.Elapsed <= TimeSpan.FromSeconds(10)) && (_versionData == null || _deviceIdData == null))
                            {
                                await Task.Delay(1000);
                            }
                            watch.Stop();
                        });

                        if (!(_versionData == null || _deviceIdData == null))
                        {
                            break;
                        }

                        if (remainingRequestInfoTimes <= 0)
                        {
                            OnBindDeviceCompleted(
                                        new BindDeviceCompletedEventArgs()
                                        {
                                            BindSucceed = false,
                                            Error = "请求设备信息失败",
                                        });
                            return;
                        }
                        remainingRequestInfoTimes--;
                        // Only the version is requested again. DataReceived sends the ID request
                        // after the version reply arrives.
                        await dataProducer.Send(new RequestVersionData());
                    }

                    //转大写
                    string uuid = BitConverter.ToString(_deviceIdData.UID).Replace("-", "");
                    // The UID bytes have just been turned into uppercase hex with the dashes
                    // removed; for example, bytes 0x0A, 0xFF give "0AFF". The handlers are removed
                    // and the connection closed before the info event is raised.
                    dataProducer.DataReceived -= DataProducer_DataReceived;
                    dataProducer.Opened -= DataProducer_Opened;
                    await dataProducer.Close();

                    // Success ends here. Any further step after reading the device info is left to
                    // DeviceInfoReceived handlers.
                    OnDeviceInfoReceived(
                                    new DeviceInfoReceivedEventArgs()
                                    {
                                        Uuid = uuid,
                                        Version = _versionData.Version,
                                        EndPoint = device,
                                    });
                }
                else
                {
                    OnBindDeviceCompleted(
                        new BindDeviceCompletedEventArgs()
                        {
                            BindSucceed = false,
                            Error = "连接设备失败",
                        });
                }
            }
        }

        protected abstract IDataProducer CreateDataProducer(IEndPoint endPoint);

        /// <summary>
        /// If filtering left the list empty, every session the manager knows is added without
        /// filtering. IsScanning is cleared only after ScanTimeOut handlers have run.
        /// </summary>
        protected void DoScanTimeoutElapsed(EventArgs e)
        {
            //搜索超时
            if (DeviceCollection.Count == 0 && DataProducerManager.Sessions != null)
            {
                foreach (var item in DataProducerManager.Sessions)
                    DeviceCollection.Add(item);
            }
            OnScanTimeOut(e);
            IsScanning = false;
        }

        protected abstract void DataProducerManager_ScanTimeoutElapsed(object sender, EventArgs e);

        #endregion

        /// <summary>
        /// Written by DataReceived and polled by Bind's wait loop. Both must be non-null before
        /// Bind reports success.
        /// </summary>
        DecodeVersionData _versionData;
        DecodeDeviceIDData _deviceIdData;

        private void DataProducer_Opened(object sender, EventArgs e)
        {
            //请求版本信息
            var producer = sender as IDataProducer;
            if (producer != null)
                producer.Send(new RequestVersionData());
        }

        /// <summary>
        /// A version reply is stored and triggers an ID request, so every version reply, including
        /// those from resends, asks for the ID again. An ID reply is stored. Any other data is
        /// ignored.
        /// </summary>
        private void DataProducer_DataReceived(object sender, DataReceivedEventArgs e)
        {
            //检查收到的数据
            var version = e.Data as DecodeVersionData;
            if (version != null)
            {
                _versionData = version;
                //请求设备ID
                var producer = sender as IDataProducer;
                if (producer != null)
                    producer.Send(new RequestDeviceIDData());
            }
            else
            {
                var id = e.Data as DecodeDeviceIDData;
                if (id != null)
                {
                    _deviceIdData = id;
                }
            }
        }
    }

    /// <summary>
    /// 绑定设备完成事件参数
    /// </summary>
    public class BindDeviceCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// 绑定是否成功
        /// </summary>
        public bool BindSucceed { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string Error { get; set; }
        /// <summary>
        /// 设备信息
        /// </summary>
        public IEndPoint Device { get; set; }
    }

    public class DeviceInfoReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public string Uuid { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 端节点信息
        /// </summary>
        public IEndPoint EndPoint { get; set; }
    }
}

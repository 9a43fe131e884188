/*
 * Runs a feedback session that feeds items from a data producer into a mind-body view model, paced
 * by the process controller. Starting connects the producer in CheckStartAsync. Reset then builds
 * a fresh process controller, stop token, buffer and view model, and StartInnerAsync hooks the
 * listeners and producer events. Each received reading or data-less time marker passes through
 * DataBuffer, is dropped if older than CurrentTime or clamped to EndTime, and is then applied
 * through JumpTime and AddDataInner. Once applied data reaches EndTime, the stop token completes,
 * which lets StopInnerAsync save listener data and unhook everything.
 */
using SolsaTor.Core.Common;
using SolsaTor.Core.Common.Listeners;
using SelreLix.Core;
using SelreLix.Core.Codec;
using SelreLix.Core.Events;
using SelreLix.Core.IO;
using SelreLix.Core.Mvvm;
using SelreLix.Core.Services;
using SelreLix.MindBody.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using DataReceivedEventArgs = SelreLix.Core.IO.DataReceivedEventArgs;

namespace SolsaTor.Core.Controllers
{
    public abstract class FeedbackControllerBase<T> : ControllerBase
        where T: IMindBodyViewModel
    {
        /// <summary>
        /// Completed by SetStopToken once processed data reaches EndTime. StopInnerAsync waits on
        /// it in real-time mode, and Reset replaces it on each start.
        /// </summary>
        private WaitActionCompletedToken _stopToken = new WaitActionCompletedToken();
        private DataBuffer _dataBuffer = new DataBuffer();

        /// <summary>
        /// The item currently being applied. JumpTime and AddDataInner work on this item, and its
        /// Data may be null for time markers.
        /// </summary>
        protected BufferData _currentData;
        protected IBluetoothService _bluetoothService;
        private IDataProducer dataProducer;
        private TimeSpan duration;
        /// <summary>
        /// When true, stopping and foreground/background changes use the current time and the
        /// stop-token wait.
        /// </summary>
        public bool IsRealTime { get; protected set; } = true;

        protected abstract long _listenerId { get; }

        protected abstract string _listenerDirectory { get; }

        private T mindBodyViewModel;
        protected IDialogService _dialogSerice;

        protected List<IEventBusListener> _eventBusListeners = new List<IEventBusListener>();

        public IDataProducer DataProducer
        {
            get => dataProducer;
            protected set => SetProperty(ref dataProducer, value);
        }

        public DateTime StartTime { get; protected set; }

        public TimeSpan Duration
        {
            get => duration;
            set => SetProperty(ref duration, value);
        }

        public T MindBodyViewModel
        {
            get => mindBodyViewModel;
            protected set => SetProperty(ref mindBodyViewModel, value);
        }

        protected abstract IDataProducer CreateDataProducer();

        /// <summary>
        /// With no Bluetooth service nothing is checked. Otherwise Bluetooth must be available,
        /// open (it is opened here if it is not) and granted permissions. Each failure shows a
        /// snackbar and returns NoPermission.
        /// </summary>
        protected virtual async Task<ControllerErrorCode> CheckDataProducerPermissionsAsync()
        {
            if (_bluetoothService != null)
            {
                if (!_bluetoothService.IsEnabled)
                {
                    await _dialogSerice?.SnackbarAsync("蓝牙不可用");
                    return ControllerErrorCode.NoPermission;
                }

                if (!_bluetoothService.IsOpen)
                {
                    if (!await _bluetoothService.OpenAsync())
                    {
                        await _dialogSerice?.SnackbarAsync("打开蓝牙失败");
                        return ControllerErrorCode.NoPermission;
                    }
                }

                if(!await _bluetoothService.RequestPermissions())
                {
                    await _dialogSerice?.SnackbarAsync("请求权限失败");
                    return ControllerErrorCode.NoPermission;
                }
            }
            return ControllerErrorCode.Succeed;
        }

        protected virtual async Task<ControllerErrorCode> ConnectDataProducerAsync()
        {
            ControllerErrorCode checkResult = await CheckDataProducerPermissionsAsync();
            if (checkResult != ControllerErrorCode.Succeed)
            {
                return checkResult;
            }

            // Closes any previous producer first, so only one is open at a time.
            await DisconnectDataProducerAsync();
            DataProducer = CreateDataProducer();
            if (DataProducer == null)
            {
                return ControllerErrorCode.CreateDPFailed;
            }

            var isOpened = await DataProducer.Open();

            if (!isOpened)
            {
                return ControllerErrorCode.ConnectFailed;
            }
            // Reconnection is enabled only after a successful open, with the largest possible
            // retry limit.
            DataProducer.AutoReconnect = true;
            DataProducer.MaxReconnectTime = int.MaxValue;
            return ControllerErrorCode.Succeed;
        }

        protected virtual async Task DisconnectDataProducerAsync()
        {
            if (DataProducer != null)
            {
                // Handlers are removed before closing, so the closing producer cannot deliver data
                // or state changes into a stopping session.
                DataProducer.Opened -= DataProducer_Opened;
                DataProducer.StateChanged -= DataProducer_StateChanged;
                DataProducer.DataReceived -= DataProducer_DataReceived;
                DataProducer.ExceptionCaught -= DataProducer_ExceptionCaught;
                DataProducer.Closed -= DataProducer_Closed;
                await DataProducer.Close();
                DataProducer = null;
            }
        }

        protected override DefaultProcessController CreateProcessController()
        {
            // Duration and StartTime are read here, during Reset, so they must be set before
            // StartAsync reaches Reset.
            return new DefaultProcessController(1000, Duration, 10000, StartTime);
        }

        protected void SubscribeEventBusListener()
        {
            // Listeners are created only when a directory is given. Each one starts at the process
            // controller's StartTime, which is available because Reset runs before
            // StartInnerAsync.
            if (!string.IsNullOrEmpty(_listenerDirectory))
            {
                InnerSubscribeEventBusListener();
                _eventBusListeners?.ForEach(l => l.Start(ProcessController.StartTime));
            }
        }

        protected virtual void InnerSubscribeEventBusListener()
        {
            // The base set holds one DataProducerStateEventListener built from the directory and
            // the name DataProducerState. Overrides may add more.
            _eventBusListeners.Add(new DataProducerStateEventListener(_listenerDirectory, nameof(DataProducerState)));
        }

        protected void UnsubscribeEventBusListener()
        {
            if (_eventBusListeners != null)
            {
                foreach (var listener in _eventBusListeners)
                {
                    listener.Unsubscribe();
                }

                // Without this clear, the next start would add a second set of listeners beside
                // the old ones.
                _eventBusListeners.Clear();
            }
        }

        protected virtual void SubscribeEvents()
        {
        }

        protected virtual void UnsubscribeEvents()
        {
        }

        protected override async Task<ControllerErrorCode> CheckStartAsync()
        {
            ControllerErrorCode checkStartResult = await base.CheckStartAsync();
            if (checkStartResult != ControllerErrorCode.Succeed)
            {
                return checkStartResult;
            }

            // The producer is connected during the start check, so a connection failure returns
            // its code and the controller stays stopped.
            return await ConnectDataProducerAsync();
        }

        protected override void Reset()
        {
            base.Reset();
            // A disabled buffer never accepts data again, so each run gets a new buffer and a new
            // stop token to wait on.
            _stopToken = new WaitActionCompletedToken();
            _dataBuffer = new DataBuffer();
            MindBodyViewModel = CreateMindBodyViewModel();
        }

        protected abstract T CreateMindBodyViewModel();

        protected override async Task StartInnerAsync()
        {
            SubscribeEventBusListener();
            SubscribeEvents();
            MindBodyViewModel.Start();
            // Restores the unlimited retry limit whenever auto-reconnect is on.
            if (DataProducer.AutoReconnect)
            {
                DataProducer.MaxReconnectTime = int.MaxValue;
            }

            // Producer events are hooked only now, after the process controller is running, so
            // readings that arrive during connection are not buffered.
            DataProducer.Opened += DataProducer_Opened;
            DataProducer.StateChanged += DataProducer_StateChanged;
            DataProducer.DataReceived += DataProducer_DataReceived;
            DataProducer.ExceptionCaught += DataProducer_ExceptionCaught;
            DataProducer.Closed += DataProducer_Closed;

            _bluetoothService?.WatchBluetoothAlive();
        }

        protected override void ProcessController_PositionChanged(object sender, ProcessPositionChangedEventArgs e)
        {
            base.ProcessController_PositionChanged(sender, e);
            // On a calculation-position change, the view model consumes its calculation data and
            // the current item is re-jumped, but only if the subclass asks for it. A plain
            // position change always re-runs JumpTime with the same _currentData.
            if (e.IsCalcPositionChanged)
            {
                if (ShouldJumpTimeWhenCalcPositionChanged(e.CalcPosition))
                {
                    ConsumeDataForCalc();
                }
            }
            else
            {
                JumpTime(_currentData.Time);
            }
        }

        protected override void OnPositionChanged(TimeSpan position)
        {
            MindBodyViewModel.OnPositionUpdated(position);
        }

        protected override void OnCalcPositionChanged(TimeSpan position)
        {
            MindBodyViewModel.OnCalcPositionUpdated(position);
        }

        protected void ConsumeDataForCalc()
        {
            MindBodyViewModel.ConsumeDataForCalc();
            JumpTime(_currentData.Time);
        }

        protected abstract bool ShouldJumpTimeWhenCalcPositionChanged(TimeSpan position);

        /// <summary>
        /// Asks the process controller to jump toward time. While the jump succeeds, the
        /// PositionChanged handler calls back here with the same item. When it returns false, the
        /// current item is applied through AddDataInner, which then moves on to the next buffered
        /// item.
        /// </summary>
        protected bool JumpTime(DateTime time)
        {
            Trace.WriteLine($"CheckAndJumpNextPosition time: {time}, startTime: {ProcessController.StartTime}, position: {ProcessController.Position}");
            var success = ProcessController.CheckAndJumpNextPosition(time);
            Trace.WriteLine($"CheckAndJumpNextPosition: {success}");
            if (!success)
            {
                AddDataInner();
            }
            return success;
        }

        protected override void ProcessController_ProcessCompleted(object sender, ProcessCompletedEventArgs e)
        {
            base.ProcessController_ProcessCompleted(sender, e);

            // Pushes a data-less marker stamped StartTime plus Duration. If that time is at or
            // past EndTime, the buffer is disabled and AddDataInner ends the session.
            AddData(ProcessController.StartTime.Add(ProcessController.Duration), null);
        }

        protected void DataProducer_Opened(object sender, EventArgs e)
        {

        }

        protected virtual void DataProducer_StateChanged(object sender, DataProducerStateChangedEventArgs e)
        {
            if (e.NewState == DataProducerState.Opened)
            {
                // A marker at the current time whenever the producer reports Opened lets
                // processing advance to now.
                AddData(DateTime.Now, null);
            }
        }

        protected virtual void DataProducer_ExceptionCaught(object sender, IoExceptionEventArgs e)
        {
            EventBus.Instance.Publish(new ExceptionEvent(e.Exception, string.Empty, nameof(DataProducer_ExceptionCaught)));
        }

        protected virtual void DataProducer_Closed(object sender, EventArgs e)
        {
        }

        protected virtual void DataProducer_DataReceived(object sender, DataReceivedEventArgs e)
        {
            AddData(DateTime.Now, e.Data);
        }

        protected void AddData(DateTime time, IDecodeData decodeData)
        {
            BufferData bufferData = AddDataToBuffer(time, decodeData);
            // A null result means another call is already draining the buffer and will reach this
            // item through Get, or that the buffer is disabled.
            if (bufferData != null)
            {
                ProcessBufferData(bufferData);
            }
        }

        protected virtual BufferData AddDataToBuffer(DateTime time, IDecodeData decodeData)
        {
            return _dataBuffer.PushAndPull(time, decodeData);
        }

        protected void ProcessBufferData(BufferData bufferData)
        {
            if (bufferData != null)
            {
                // Items older than CurrentTime are discarded and the next one is taken. Example:
                // with CurrentTime at 10:00:05, an item at 10:00:03 is skipped and Get supplies
                // the following item.
                if (bufferData.Time < ProcessController.CurrentTime)
                {
                    GetDataFromBuffer();
                    return;
                }
                else if (bufferData.Time >= ProcessController.EndTime)
                {
                    Trace.WriteLine($"ProcessBufferData: bufferData.Time large or equals EndTime. BufferData.Time: {bufferData.Time}, EndTime: {ProcessController.EndTime}");
                    // Reaching EndTime disables the buffer, so later readings are dropped.
                    // Example: with EndTime at 10:30:00, an item at 10:30:02 becomes an empty item
                    // at exactly 10:30:00, so AddDataInner sees its end condition.
                    _dataBuffer.Disable();
                    if (bufferData.Time > ProcessController.EndTime)
                    {
                        _currentData = new BufferData(ProcessController.EndTime, null);
                    }
                    else
                    {
                        _currentData = bufferData;
                    }
                }
                else
                {
                    _currentData = bufferData;
                }

                JumpTime(_currentData.Time);
            }
        }

        protected void GetDataFromBuffer()
        {
            // Recursion through ProcessBufferData continues until Get returns null, which also
            // clears the busy flag.
            ProcessBufferData(_dataBuffer.Get());
        }

        protected void AddDataInner()
        {
            // A null conversion adds nothing to the view model, but the end check and draining
            // still run.
            var data = ConvertDecodeData(_currentData);
            if (data != null)
            {
                AddDataToViewModel(data);
            }

            Trace.WriteLine($"ADdDataInner: _currentData.Time: {_currentData.Time}, EndTime: {ProcessController.EndTime}");
            if (_currentData.Time >= ProcessController.EndTime)
            {
                Trace.WriteLine($"CurrentData.Time large then EndTime. Try Stop.");
                // At EndTime the session stops and the stop token completes. When StopInnerAsync
                // is already waiting, State is IsStoping, so this StopAsync returns InvalidState
                // and only SetStopToken has an effect.
                StopAsync();
                SetStopToken();
            }
            else
            {
                Trace.WriteLine($"CurrentData.Time less then EndTime.");
                GetDataFromBuffer();
            }
        }

        protected abstract IDecodeData ConvertDecodeData(BufferData bufferData);

        protected virtual void AddDataToViewModel(IDecodeData data)
        {
            MindBodyViewModel.AddData(data);
        }

        protected void SetStopToken()
        {
            _stopToken.Complete(true);
        }

        public virtual void EnterFront()
        {
            // Both this and EnterBackground do nothing unless the controller is started in
            // real-time mode. Resuming at the current time and pushing a marker lets the time
            // spent in the background be processed.
            if (State == ControllerState.IsStarted && IsRealTime)
            {
                var now = DateTime.Now;
                ProcessController.Resume(now);
                AddData(now, null);
            }
        }

        public virtual void EnterBackground()
        {
            if (State == ControllerState.IsStarted && IsRealTime)
            {
                ProcessController.Pause();
            }
        }

        protected override async Task<ControllerErrorCode> CheckStopAsync()
        {
            ControllerErrorCode checkStopResult = await base.CheckStopAsync();
            if (checkStopResult != ControllerErrorCode.Succeed)
            {
                return checkStopResult;
            }

            // The producer is disconnected before the inner stop, so only time markers, not new
            // readings, reach the buffer while stopping.
            await DisconnectDataProducerAsync();
            return ControllerErrorCode.Succeed;
        }

        protected override async Task StopInnerAsync()
        {
            ProcessController.Pause();
            if (IsRealTime)
            {
                // If Position already equals Duration, only the display position is reset.
                // Otherwise the end is moved to now and a marker at now is pushed, so processing
                // can reach the new end.
                if (ProcessController.Position == ProcessController.Duration)
                {
                    ProcessController.ResetDisplayPosition();
                }
                else
                {
                    ProcessController.ResetEnd(DateTime.Now);
                    AddData(DateTime.Now, null);
                }

                // Returns only after SetStopToken, which AddDataInner calls once applied data
                // reaches EndTime.
                await _stopToken.Wait();
            }

            MindBodyViewModel.Stop();
            // Saving must come before UnsubscribeEventBusListener, because that call clears the
            // list SaveDataAsync iterates.
            await SaveDataAsync();
            UnsubscribeEvents();
            UnsubscribeEventBusListener();
            _bluetoothService?.StopWatchBluetoothAlive();
        }

        protected virtual async Task SaveDataAsync()
        {
            foreach (var listener in _eventBusListeners)
            {
                // Each listener saves under the subclass's _listenerId. An empty list saves
                // nothing.
                listener.Save(_listenerId);
            }
        }
    }
}

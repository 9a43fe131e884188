/*
 * Drives an asynchronous start/stop lifecycle through ControllerState, moving from IsStoped to
 * IsStarting to IsStarted to IsStoping and back. StartAsync runs CheckStartAsync, then Reset,
 * which builds a fresh process controller, then hooks and starts that process controller, and
 * finally runs StartInnerAsync. StopAsync runs CheckStopAsync, then StopInnerAsync, and then
 * unhooks and stops the process controller. Subclasses supply the inner start and stop steps and
 * react to position updates, which arrive through the process controller's PositionChanged event.
 */
using SelreLix.Core.Events;
using SelreLix.Core.Mvvm;
using SelreLix.MindBody.Core;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace SolsaTor.Core.Controllers
{
    public abstract class ControllerBase : NotifyPropertyChanged, IController
    {
        /// <summary>
        /// Starts stopped, so the first StartAsync is accepted. ProcessController stays null until
        /// the first Reset.
        /// </summary>
        private ControllerState state = ControllerState.IsStoped;
        private DefaultProcessController processController;

        public DefaultProcessController ProcessController
        {
            get => processController;
            protected set => SetProperty(ref processController, value);
        }

        public ControllerState State
        {
            get => state;
            protected set => SetProperty(ref state, value);
        }

        public event EventHandler Started;

        public event EventHandler Stopped;

        protected virtual DefaultProcessController CreateProcessController()
        {
            // Passes default as the second argument; the feedback subclass overrides this to pass
            // its Duration and StartTime instead.
            return new DefaultProcessController(1000, default, 10000);
        }

        public virtual async Task<ControllerErrorCode> StartAsync()
        {
            // Only a stopped controller may start. A call made while starting, started or stopping
            // returns InvalidState and changes nothing.
            if (State != ControllerState.IsStoped)
            {
                return ControllerErrorCode.InvalidState;
            }

            // Set before the awaited check so that a second StartAsync made during the check is
            // refused.
            State = ControllerState.IsStarting;
            ControllerErrorCode code = await CheckStartAsync();
            if (code != ControllerErrorCode.Succeed)
            {
                // A refused check goes back to IsStoped and passes its code through, with no
                // process controller started.
                State = ControllerState.IsStoped;
                return code;
            }

            try
            {
                // Reset must run before the process controller is hooked, because it replaces
                // ProcessController with a new instance.
                Reset();
                StartProcessController();

                await StartInnerAsync();
            }
            catch
            {
                // An exception from Reset or the inner start unhooks and stops the process
                // controller and restores IsStoped before rethrowing. The controller can then
                // accept StartAsync again.
                StopProcessController();
                State = ControllerState.IsStoped;
                throw;
            }

            // Started fires only after State is IsStarted, so handlers see the running state.
            State = ControllerState.IsStarted;
            Started?.Invoke(this, new EventArgs());
            return ControllerErrorCode.Succeed;
        }

        protected abstract Task StartInnerAsync();

        protected virtual Task<ControllerErrorCode> CheckStartAsync()
        {
            return Task.FromResult(ControllerErrorCode.Succeed);
        }

        protected virtual void Reset()
        {
            ProcessController = CreateProcessController();
        }

        protected void StartProcessController()
        {
            ProcessController.ProcessStarted += ProcessController_ProcessStarted;
            ProcessController.PositionChanged += ProcessController_PositionChanged;
            ProcessController.ProcessCompleted += ProcessController_ProcessCompleted;
            ProcessController.Start();
        }

        protected virtual void ProcessController_ProcessStarted(object sender, EventArgs e)
        {

        }

        protected virtual void ProcessController_PositionChanged(object sender, ProcessPositionChangedEventArgs e)
        {
            // Logs the whole event argument as JSON on the event bus before forwarding it.
            EventBus.Instance.Publish(new PayloadEvent<string>($"[ProcessController_PositionChanged] Parameter: {JsonConvert.SerializeObject(e)}"));
            OnPositionChanged(e.Position);
            // The plain position is always forwarded; the calculation position is forwarded only
            // when the event flags it as changed.
            if (e.IsCalcPositionChanged)
            {
                OnCalcPositionChanged(e.CalcPosition);
            }
        }

        protected abstract void OnPositionChanged(TimeSpan position);

        protected abstract void OnCalcPositionChanged(TimeSpan position);

        protected virtual void ProcessController_ProcessCompleted(object sender, ProcessCompletedEventArgs e)
        {
            EventBus.Instance.Publish(new PayloadEvent<string>($"[ProcessController_ProcessCompleted] Position: {ProcessController.Position}, DisplayPosition: {ProcessController.DisplayPosition}"));
        }

        public virtual async Task<ControllerErrorCode> StopAsync()
        {
            // Only a started controller may stop. In any other state the call returns
            // InvalidState.
            if (State != ControllerState.IsStarted)
            {
                return ControllerErrorCode.InvalidState;
            }

            State = ControllerState.IsStoping;
            ControllerErrorCode code = await CheckStopAsync();
            if (code != ControllerErrorCode.Succeed)
            {
                // A refused stop check leaves the controller running.
                State = ControllerState.IsStarted;
                return code;
            }

            // The inner stop runs while the process controller is still hooked, so its events
            // still reach the subclass during shutdown.
            await StopInnerAsync();
            StopProcessController();

            State = ControllerState.IsStoped;
            Stopped?.Invoke(this, new EventArgs());
            return ControllerErrorCode.Succeed;
        }

        protected abstract Task StopInnerAsync();

        protected virtual Task<ControllerErrorCode> CheckStopAsync()
        {
            return Task.FromResult(ControllerErrorCode.Succeed);
        }

        protected virtual void StopProcessController()
        {
            // ProcessController is null until the first Reset. Unhooking before Stop keeps the
            // stopped instance from calling back into this controller.
            if (ProcessController != null)
            {
                ProcessController.ProcessStarted -= ProcessController_ProcessStarted;
                ProcessController.PositionChanged -= ProcessController_PositionChanged;
                ProcessController.ProcessCompleted -= ProcessController_ProcessCompleted;
                ProcessController.Stop();
            }
        }
    }
}

using System;
using SelreLix.Core.Codec;

namespace SelreLix.MindBody.Core
{
    /// <summary>
    /// View model over one model of type T, created with the view model so views can bind to it
    /// before the session starts. ReceivedDataForCalc tells whether any reading was accepted in the
    /// current calculation step: it is set when AddDataInner accepts a reading and cleared by
    /// ConsumeDataForCalc, so a step without data is seen as disconnected.
    /// </summary>
    public abstract class DefaultMindBodyViewModelBase<T> : IMindBodyViewModel
        where T : IMindBodyModel, new()
    {
        public DefaultMindBodyViewModelBase(IProcessController processController)
        {
            ProcessController = processController;
            InnerModel = new T();
        }

        public IProcessController ProcessController { get; }

        public T InnerModel { get; }

        public IMindBodyModel Model => InnerModel;

        public bool ReceivedDataForCalc { get; private set; }

        /// <summary>
        /// Clears the model and the step flag for a new session.
        /// </summary>
        public virtual void Start()
        {
            InnerModel.Clear();
            ReceivedDataForCalc = false;
        }

        public virtual void Stop()
        {
        }

        public void AddData(IDecodeData data)
        {
            if (AddDataInner(data))
            {
                ReceivedDataForCalc = true;
            }
        }

        /// <summary>
        /// Takes a reading into the model; returns false for data of a kind this view model does
        /// not handle.
        /// </summary>
        protected abstract bool AddDataInner(IDecodeData data);

        public virtual void OnPositionUpdated(TimeSpan position)
        {
        }

        public virtual void OnCalcPositionUpdated(TimeSpan calcPosition)
        {
        }

        public virtual void ConsumeDataForCalc()
        {
            ReceivedDataForCalc = false;
        }
    }
}

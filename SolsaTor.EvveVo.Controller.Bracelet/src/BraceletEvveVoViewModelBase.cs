/*
 * Bracelet view models pass heart-rate and sleep data from the shared HRV view model into their
 * own model. AddDataInner copies the HRV heart rate after the base accepts a sample. GetSleepData
 * packages the current hand buffers and wave results into a SleepData record.
 * ReceiveSleepParameter is an empty hook that subclasses override.
 */
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Sleep;
using BRARENEX.Standard.HrvModulePlugin.Models;
using SolsaTor.CYRALIN.Core;
using SelreLix.Core;
using SelreLix.Core.Codec;
using SelreLix.Core.Services;
using SelreLix.MindBody.Core;
using SelreLix.MindBody.HRV;
using SelreLix.MindBody.HRV.Model;

namespace SolsaTor.EvveVo.Controller.Bracelet
{
    public class BraceletEvveVoViewModelBase<T> : CYRALINViewModelBase<T>
        where T : BraceletEvveVoModelBase, new()
    {
        public BraceletEvveVoViewModelBase(IProcessController processController)
            : base(processController)
        {
        }

        /// <summary>
        /// Heart rate is copied only when the base reports that the sample was added, so a rejected
        /// sample leaves the model's value unchanged.
        /// </summary>
        protected override bool AddDataInner(IDecodeData data)
        {
            var add = base.AddDataInner(data);
            if (add)
            {
                InnerModel.HeartRate = MindReadingViewModel.HRVViewModel.InnerModel.HeartRate;
            }
            return add;
        }

        /// <summary>
        /// Returns a one-element list that holds a snapshot of the current buffers and the LFNorm
        /// value. SaO2 values are widened to double one element at a time.
        /// </summary>
        public List<SleepData> GetSleepData(WaveResult waveResult)
        {
            return new List<SleepData>()
            {
                new SleepData()
                {
                    HandData=new HandData()
                    {
                        Lfn=MindReadingViewModel.HRVViewModel.InnerModel.LFNorm,
                        HandHr=HandHRBuffer.GetCurrentBuffer(),
                        BM_New=BMNewBuffer.GetCurrentBuffer(),
                        SaO2=SaO2Buffer.GetCurrentBuffer().Select(s=>(double)s).ToList(),
                        Depression=waveResult.Depression,
                        MentalFatigue=waveResult.MentalFatigue,
                        VisualFatigue=waveResult.VisualFatigue
                    }
                }
            };
        }

        public virtual void ReceiveSleepParameter(SleepParameter sleepParameter)
        {
        }
    }
}

/*
 * Bracelet measurement model that adds a change-notifying HeartRate to the CYRALIN base model.
 * Clear runs the base reset first, then sets HeartRate to -1.
 */
using SolsaTor.CYRALIN.Core;
using SelreLix.Core.Mvvm;

namespace SolsaTor.EvveVo.Controller.Bracelet
{
    public class BraceletEvveVoModelBase : CYRALINModelBase
    {
        #region 成员变量
        private double heartRate;
        #endregion

        #region 属性
        public double HeartRate
        {
            get => heartRate;
            set => SetProperty(ref heartRate, value);
        }
        #endregion
        public override void Clear()
        {
            base.Clear();
            
            HeartRate = -1;
        }
    }
}

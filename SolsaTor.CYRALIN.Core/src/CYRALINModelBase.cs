/*
 * Adds a bindable SaO2 value and a smoothed LF norm average; each setter goes through SetProperty.
 */
using SelreLix.Core.Mvvm;
using SelreLix.MindBody.Core;

namespace SolsaTor.CYRALIN.Core
{
    public class CYRALINModelBase : DefaultMindBodyModel
    {
        private int saO2;
        private float lFnAvg;

        public int SaO2 
        { 
            get => saO2; 
            set => SetProperty(ref saO2, value); 
        }

        public float LFnAvg
        {
            get => lFnAvg;
            set => SetProperty(ref lFnAvg, value);
        }
    }
}

/*
 * Summary view model that adds nothing; all of its behaviour comes from the bracelet base view
 * model.
 */
using SelreLix.MindBody.Core;

namespace SolsaTor.EvveVo.Controller.Bracelet
{
    public class SummaryBraceletEvveVoViewModel : BraceletEvveVoViewModelBase<SummaryBraceletEvveVoModel>
    {
        public SummaryBraceletEvveVoViewModel(IProcessController processController)
            : base(processController)
        {
        }
    }
}

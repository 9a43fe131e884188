/*
 * Base for feedback view models. It hands the process controller to DefaultMindBodyViewModelBase
 * and gives subclasses the constant -1 as DISCONNECTED_VALUE.
 */
using SelreLix.Core;
using SelreLix.Core.Codec;
using SelreLix.Core.Events;
using SelreLix.Core.Mvvm;
using SelreLix.MindBody.Core;

namespace SolsaTor.Core.Controllers
{
    public abstract class FeedbackViewModelBase<T> : DefaultMindBodyViewModelBase<T>
        where T : IMindBodyModel, new()
    {
        public const int DISCONNECTED_VALUE = -1;

        public FeedbackViewModelBase(IProcessController processController) : base(processController)
        {

        }
    }
}

using SelreLix.Core.Mvvm;

namespace SelreLix.MindBody.Core
{
    /// <summary>
    /// Bindable base of the session models. It holds nothing itself, so Clear does nothing here;
    /// each model resets its own values.
    /// </summary>
    public class DefaultMindBodyModel : NotifyPropertyChanged, IMindBodyModel
    {
        public virtual void Clear()
        {
        }
    }
}

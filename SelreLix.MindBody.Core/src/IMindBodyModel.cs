namespace SelreLix.MindBody.Core
{
    /// <summary>
    /// State shown for one monitoring session; Clear puts it back to its "no reading yet" values
    /// when the session starts.
    /// </summary>
    public interface IMindBodyModel
    {
        void Clear();
    }
}

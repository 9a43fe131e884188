namespace SelreLix.MindBody.MindReading.Enums
{
    /// <summary>
    /// The members start at 1, so default(MindReadingLevel) is 0: not assessed yet.
    /// </summary>
    public enum MindReadingLevel
    {
        Low = 1,
        Mid = 2,
        High = 3
    }
}

namespace SolsaTor.EvveVo.Controller.Bracelet
{
    public enum PowerLevel
    {
        /// <summary>
        /// Default value; the model's setter accepts any level while still Unknown.
        /// </summary>
        Unknown,
        Low,
        Warning,
        Normal,
        Full,
        // The sleep page's names for the two middle levels.
        Medium = Warning,
        High = Normal,
    }
}

namespace SolsaTor.Core.User
{
    /// <summary>
    /// The tens digit groups values: 1x are cities, 2x are villages, with x0 meaning unknown in
    /// each group. Stored numbers depend on these explicit values, so keep them fixed.
    /// </summary>
    public enum UserLocation
    {
        /// <summary>
        /// 未知城市
        /// </summary>
        UnknownCity = 10,
        /// <summary>
        /// 大中城市
        /// </summary>
        BigCity = 11,
        /// <summary>
        /// 小城镇
        /// </summary>
        SmallCity = 12,

        /// <summary>
        /// 未知村
        /// </summary>
        UnknownVillage = 20,
        /// <summary>
        /// A 类村
        /// </summary>
        TypeAVillage = 21,
        /// <summary>
        /// B 类村
        /// </summary>
        TypeBVillage = 22,
        /// <summary>
        /// C 类村
        /// </summary>
        TypeCVillage = 23,
        /// <summary>
        /// D 类村
        /// </summary>
        TypeDVillage = 24
    }
}

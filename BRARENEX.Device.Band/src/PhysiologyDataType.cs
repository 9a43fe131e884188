namespace BRARENEX.Device.Band
{
    /// <summary>
    /// Values match byte 2 of a band packet.
    /// </summary>
    public enum PhysiologyDataType
    {
        /// <summary>
        /// 正常发送数据
        /// </summary>
        Default = 0x00,
        /// <summary>
        /// 飞燕数据
        /// </summary>
        FeiYan = 0x81,
        /// <summary>
        /// 清虚原始数据包
        /// </summary>
        QingXu = 0x85,
        /// <summary>
        /// 保持心跳包
        /// </summary>
        KeepAlive = 0xFF
    }
}

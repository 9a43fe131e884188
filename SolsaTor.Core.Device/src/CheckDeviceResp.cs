namespace SolsaTor.Core.Device
{
    /// <summary>
    /// 查询设备是否可更新响应参数
    /// </summary>
    public class CheckDeviceResp
    {
        /// <summary>
        /// 更新
        /// </summary>
        public UpdateInfo update { get; set; }
    }
}

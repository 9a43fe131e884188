namespace SolsaTor.Core.Device
{
    /// <summary>
    /// 绑定设备响应参数
    /// </summary>
    public class BindDeviceResp
    {
        /// <summary>
        /// 是否已使用优惠券
        /// </summary>
        public bool coupon_used { get; set; }
        /// <summary>
        /// 可更新的信息
        /// </summary>
        public UpdateInfo update { get; set; }
    }
    /// <summary>
    /// 更新信息
    /// </summary>
    public class UpdateInfo
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 设备编号
        /// </summary>
        public string device_code { get; set; }
        /// <summary>
        /// 适用平台
        /// </summary>
        public string tenant_type { get; set; }
        /// <summary>
        /// 升级方式 1：固件包升级
        /// </summary>
        public int update_type { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string memo { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public long date { get; set; }
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool enabled { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        public string version { get; set; }
        /// <summary>
        /// 下载地址
        /// </summary>
        public string url { get; set; }
        /// <summary>
        /// 是否强制升级
        /// </summary>
        public bool is_force { get; set; }
    }
}

using System.Collections.Generic;

namespace SolsaTor.Core.HCService
{
    /// <summary>
    /// Price plans returned by GetHCServiceList.
    /// </summary>
    public class HCServiceListResp
    {
        /// <summary>
        /// 结果集
        /// </summary>
        public List<HCServiceItem> priceList { get; set; }
    }

    public class HCServiceItem
	{
		/// <summary>
		/// 项目ID
		/// </summary>
		public int id { get; set; }

        /// <summary>
        /// 项目名
        /// </summary>
		public string type { get; set; }

        /// <summary>
        /// 原价
        /// </summary>
		public float fee { get; set; }

        /// <summary>
        /// 当前价  如果当前价小于原价， 显示特价
        /// </summary>
		public float org_fee { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
		public string title { get; set; }
	    
        /// <summary>
        /// 描述
        /// </summary>
        public string memo { get; set; }
	    
        /// <summary>
        /// 睡眠测评数量
        /// </summary>
		public int sleep_test_num { get; set; }
	     
        /// <summary>
        /// 角标
        /// </summary>
		public string tag { get; set; }

        /// <summary>
        /// 有效期
        /// </summary>
		public short validity { get; set; }

		/// <summary>
		/// date is a number with no stated unit.
		/// </summary>
		public long date { get; set; }
	}
}

namespace SolsaTor.Core.HCService
{
    /// <summary>
    /// Result of an order query; CheckPayOrder treats the payment as complete only when both
    /// result_code and trade_state equal "SUCCESS".
    /// </summary>
    public class CheckPayOrderRespData
    {
        /// <summary>
        /// 通信状态
        /// </summary>
        public string return_code { get; set; }

        /// <summary>
        /// 通信状态描述
        /// </summary>
        public string return_msg { get; set; }

        /// <summary>
        /// 交易结果
        /// </summary>
        public string result_code { get; set; }

        /// <summary>
        /// 交易错误代码
        /// </summary>
        public string err_code { get; set; }

        /// <summary>
        /// 交易错误描述
        /// </summary>
        public string err_code_des { get; set; }

        /// <summary>
        /// 商户订单号
        /// </summary>
        public string out_trade_no { get; set; }

        /// <summary>
        /// 交易状态
        /// </summary>
        public string trade_state { get; set; }
        /// <summary>
        ///  交易状态描述
        /// </summary>
        public string trade_state_desc { get; set; }
    }
}

/*
 * Holds the payment-order fields returned by hcWxPayOrder; out_trade_no is the key later passed to
 * CheckPayOrder to query that order's state.
 */
namespace SolsaTor.Core.HCService
{
    public class HCPayOrderResp
    {
        public string partnerid { get; set; }
        public string appId { get; set; }
        public string timeStamp { get; set; }
        public string signType { get; set; }
        public string package { get; set; }
        public string nonceStr { get; set; }
        public string paySign { get; set; }
        public string prepayid { get; set; }

        public string out_trade_no { get; set; }
    }
}

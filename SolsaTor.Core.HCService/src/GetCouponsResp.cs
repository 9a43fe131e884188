/*
 * Wraps the coupon list returned by the getCoupons endpoint.
 */
using System.Collections.Generic;

namespace SolsaTor.Core.HCService
{
    public class GetCouponsResp
    {
        public List<Coupon> coupons { get; set; }
    }
}

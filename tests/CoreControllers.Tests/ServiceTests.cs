/*
 * Runs the service, coupon, order and update calls against the shared backend. The service tests
 * log in by SMS code, taking the code the fixture reads back for the same phone number. They then
 * call HCServiceController with the UUID that login set. The update test needs no login.
 */
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using SolsaTor.Core.HCService;
using SolsaTor.Core.Update;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using Xunit;

namespace CoreControllers.Tests
{
    [Collection("Backend")]
    public class ServiceTests
    {
        private readonly BackendFixture _backend;

        public ServiceTests(BackendFixture backend) => _backend = backend;

        [Fact]
        public async Task FetchesServicesAndCoupons()
        {
            var users = UserController.Instance;
            await users.SendVCodeAsync("13900000003");
            // The code comes from the fixture for the same number that SendVCodeAsync was just
            // called with. The empty third argument passes no channel code.
            await users.VCodeLoginAsync("13900000003", _backend.SmsCode("13900000003"), "");
            var hc = HCServiceController.Instance;

            var services = await hc.GetHCServiceList();
            var coupons = await hc.GetCouponsAsync(users.UserUUID);
            var use = await hc.UseCoupon("GIFT15");
            // Reloads the user info, so the ValidDate check below sees the state after the coupon
            // was used.
            await hc.GetUserInfoAsync();

            Assert.Equal("365 days", services.Response.priceList.Single().title);
            var coupon = coupons.Response.coupons.Single();
            Assert.Equal("GIFT15", coupon.couponCode);
            Assert.Equal(ErrorCode.Success, use.Code);
            Assert.True(coupon.isUsed);
            Assert.False(string.IsNullOrEmpty(users.CurrentUserInfo.ValidDate));
        }

        [Fact]
        public async Task OrdersAPricePlan_AtThePriceToPay_AndItStaysUnpaid()
        {
            var users = UserController.Instance;
            await users.SendVCodeAsync("13900000004");
            await users.VCodeLoginAsync("13900000004", _backend.SmsCode("13900000004"), "");
            var hc = HCServiceController.Instance;
            var plan = (await hc.GetHCServiceList()).Response.priceList.Single();

            var order = await hc.HCPayOrder(plan.id, "", users.UserUUID);
            var query = await hc.CheckPayOrder(order.Response.out_trade_no);

            // Reads the backend's state file, finds the stored order by its trade number and
            // compares the fee recorded there with the plan's fee to three decimal places.
            var stored = _backend.BackendState().GetProperty("orders").EnumerateArray().Single(o => o.GetProperty("out_trade_no").GetString() == order.Response.out_trade_no);
            Assert.Equal(plan.fee, stored.GetProperty("fee").GetDouble(), 3);
            // No payment is made in between, so the queried trade state is still NOTPAY.
            Assert.Equal("NOTPAY", query.Response.trade_state);
        }

        [Fact]
        public async Task ChecksForAnUpdate()
        {
            // The update is looked up by update type and channel code alone, with no login.
            var response = await UpdateAPI.Instance.CheckUpdateAsync(UpdateType.EvveVo, "clinic");

            Assert.Equal(ErrorCode.Success, response.Code);
            Assert.Equal("120", response.Response.update.version);
            Assert.Equal("1.2.0", response.Response.update.versionName);
            Assert.Equal(1, response.Response.update.is_force);
            // The package is at the backend's own address.
            Assert.NotEmpty(await new HttpClient().GetByteArrayAsync(response.Response.update.url));
        }
    }
}

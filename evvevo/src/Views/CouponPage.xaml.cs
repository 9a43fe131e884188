/*
 * Sizes the coupon list so each item's height follows the page width, and picks a cell template
 * for each coupon by its type. Every size change recomputes the item size. The selector builds its
 * two templates once and hands back the same instances on each call, or null for other items.
 */
using System;
using Xamarin.Forms;

namespace evvevo.Views {
    public partial class CouponPage {
        public CouponPage() {
            InitializeComponent();
            SizeChanged += CouponPage_SizeChanged;
        }

        void CouponPage_SizeChanged(object sender, EventArgs e) {
            // Keeps items at a 216:676 height-to-width ratio: a page 676 wide gives items of 216,
            // and 338 wide gives 108.
            ListViewCoupon.ItemSize = Width * 216.0f/676;
        }

        private void ListViewCoupon_Loaded(object sender, Syncfusion.ListView.XForms.ListViewLoadedEventArgs e) {
            ListViewCoupon.RefreshListViewItem(-1, -1, false);
        }
    }

    public class CouponTemplateSelector : DataTemplateSelector {
        readonly DataTemplate _reduceCashDataTemplate;
        readonly DataTemplate _exchangeDataTemplate;

        public CouponTemplateSelector() {
            // Retain instances!
            _reduceCashDataTemplate = new DataTemplate(typeof(Controls.ReduceCashCouponViewCell));
            _exchangeDataTemplate = new DataTemplate(typeof(Controls.ExchangeCouponViewCell));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container) {
            var couponDetailItem = item as SolsaTor.Core.HCService.Coupon;
            if (couponDetailItem == null) {
                return null;
            }

            switch (couponDetailItem.couponType) {
                case SolsaTor.Core.HCService.CouponType.ReduceCash:
                    return _reduceCashDataTemplate;
                case SolsaTor.Core.HCService.CouponType.Exchange:
                    return _exchangeDataTemplate;
            }

            // Reached for coupon types matching neither case.
            return null;
        }
    }
}

using System;
using System.ComponentModel;
using SolsaTor.Core.HCService;
using Xamarin.Forms;

namespace evvevo.Controls
{
    /// <summary>
    /// Base of the coupon cells: holds the bound coupon and works out how its card looks, usable or
    /// not (used or expired); the cell applies that to its own views in <see cref="Update"/>, and
    /// again whenever the coupon is used.
    /// </summary>
    public abstract class CouponViewCellBase : ViewCell
    {
        private static readonly Color COLOR_DISABLE = Color.FromHex("#BDBDBD");

        protected Coupon _coupon;

        /// <summary>The text colour of a usable coupon; each cell sets its own.</summary>
        protected Color COLOR_ENABLE = Color.Black;

        protected ImageSource Icon { get; private set; }

        protected ImageSource ImageButton { get; private set; }

        protected ImageSource Background { get; private set; }

        protected Color TextColor { get; private set; }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (_coupon != null)
            {
                _coupon.PropertyChanged -= Coupon_PropertyChanged;
            }
            _coupon = BindingContext as Coupon;
            if (_coupon != null)
            {
                _coupon.PropertyChanged += Coupon_PropertyChanged;
                Update();
            }
        }

        private void Coupon_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Coupon.isUsed))
            {
                Update();
            }
        }

        /// <summary>Works out the card's pictures and colours for the coupon's state.</summary>
        protected virtual void Update()
        {
            IsEnabled = _coupon != null && _coupon.CanUse();
            var state = IsEnabled ? "enable" : "disable";
            Icon = ImageSource.FromFile($"coupon_icon_{state}");
            ImageButton = ImageSource.FromFile($"coupon_button_{state}");
            Background = ImageSource.FromFile($"coupon_background_{state}");
            TextColor = IsEnabled ? COLOR_ENABLE : COLOR_DISABLE;
        }

        /// <summary>The use button of the card was tapped.</summary>
        protected abstract void Button_Clicked(object sender, EventArgs e);
    }
}

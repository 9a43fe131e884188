/*
 * Code-behind for a cash-reduction coupon cell. Update mirrors the base class's icon, button
 * image, enabled state, text colour and background onto the XAML elements, and a tap marks the
 * stored coupon used.
 */
using SolsaTor.Core.HCService;
using SolsaTor.UI.Dialogs;
using Prism.Mvvm;
using Syncfusion.XForms.Buttons;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace evvevo.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReduceCashCouponViewCell : CouponViewCellBase
    {
        public ReduceCashCouponViewCell()
        {
            InitializeComponent();
            // Orange is this coupon type's enabled colour.
            COLOR_ENABLE = Color.FromHex("#ff8000");
        }

        protected override void Update()
        {
            base.Update();

            ImageIcon.Source = Icon;

            ButtonUse.Source = ImageButton;
            ButtonUse.IsEnabled = IsEnabled;

            LabelFreeDays.TextColor =
            Label1.TextColor =
            Label2.TextColor =
            LabelMemo.TextColor =
            LabelValidDate.TextColor = TextColor;

            ImageBackground.Source = Background;
        }

        protected override void Button_Clicked(object sender, EventArgs e)
        {
            // Unlike the exchange cell, this makes no service call; a null _coupon makes the tap a
            // no-op.
            _coupon?.Use();
        }
    }
}

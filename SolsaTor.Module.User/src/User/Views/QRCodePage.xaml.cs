/*
 * Keeps the QR code square by resizing it to the root layout's width whenever the page size
 * changes.
 */
using SolsaTor.UI.Views;
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolsaTor.Module.User.Views
{
    public partial class QRCodePage : ContentPageBase
    {
        public QRCodePage()
        {
            InitializeComponent();

            this.SizeChanged += QRCodePage_SizeChanged;
        }

        private void QRCodePage_SizeChanged(object sender, EventArgs e)
        {
            // Skips the state before the first layout; the cast truncates, e.g. 359.7 becomes 359.
            if (Width > 0)
            {
                qrCodeView.BarcodeOptions.Width = (int)root.Width;
                qrCodeView.BarcodeOptions.Height = (int)root.Width;
            }
        }
    }
}

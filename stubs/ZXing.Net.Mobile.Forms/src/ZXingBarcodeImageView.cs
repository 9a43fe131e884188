// Stand-in for ZXing.Net.Mobile.Forms' ZXingBarcodeImageView: an image view that holds the
// barcode value, format and options; Encode gives the barcode's module matrix through ZXing.Net,
// which the platform draws.
using System.Collections.Generic;
using Xamarin.Forms;
using ZXing;
using ZXing.Common;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingBarcodeImageView : Image
    {
        public static readonly BindableProperty BarcodeFormatProperty =
            BindableProperty.Create(nameof(BarcodeFormat), typeof(BarcodeFormat), typeof(ZXingBarcodeImageView), BarcodeFormat.QR_CODE);

        public static readonly BindableProperty BarcodeValueProperty =
            BindableProperty.Create(nameof(BarcodeValue), typeof(string), typeof(ZXingBarcodeImageView), string.Empty);

        public static readonly BindableProperty BarcodeOptionsProperty =
            BindableProperty.Create(nameof(BarcodeOptions), typeof(EncodingOptions), typeof(ZXingBarcodeImageView), null, defaultValueCreator: b => new EncodingOptions());

        public BarcodeFormat BarcodeFormat
        {
            get => (BarcodeFormat)GetValue(BarcodeFormatProperty);
            set => SetValue(BarcodeFormatProperty, value);
        }

        public string BarcodeValue
        {
            get => (string)GetValue(BarcodeValueProperty);
            set => SetValue(BarcodeValueProperty, value);
        }

        public EncodingOptions BarcodeOptions
        {
            get => (EncodingOptions)GetValue(BarcodeOptionsProperty);
            set => SetValue(BarcodeOptionsProperty, value);
        }

        /// <summary>The barcode of BarcodeValue in BarcodeFormat, sized by BarcodeOptions; null while there is no value.</summary>
        public BitMatrix Encode()
        {
            if (string.IsNullOrEmpty(BarcodeValue)) return null;
            var options = BarcodeOptions ?? new EncodingOptions();
            var hints = new Dictionary<EncodeHintType, object>(options.Hints);
            return new MultiFormatWriter().encode(BarcodeValue, BarcodeFormat, options.Width, options.Height, hints);
        }
    }
}

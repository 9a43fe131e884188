/*
 * Two Xamarin.Forms value converters map a tag string to list-item visuals: one picks a bundled
 * image for tags "1" and "2", and the other picks a price-label prefix for any tag.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace evvevo.Controls
{
	class TagToImageSourceConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var tag = ((string)value);
			if (tag == "1" || tag == "2") {
				// Tag "1" loads the file "ServiceListItem_Tag_1"; any other tag, including null,
				// gets no image.
				return ImageSource.FromFile("ServiceListItem_Tag_" + tag);
			}else {

				return null;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
	class TagToFeeConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			switch ((string)value) {
				case "1":
					return "尊享价¥ ";
				case "2":
					return "超值价¥ ";
				// Null or unrecognized tags fall through to this third label.
				default:
					return "特惠价¥ ";
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}

// Stand-in for FFImageLoading.Transformations' CircleTransformation: crops an image to a circle
// with a border of BorderSize in BorderHexColor; the cropping itself is the platform's part.
using System.Globalization;
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : ITransformation
    {
        public double BorderSize { get; set; }

        public string BorderHexColor { get; set; }

        public string Key => string.Format(CultureInfo.InvariantCulture, "CircleTransformation,borderSize={0},borderHexColor={1}", BorderSize, BorderHexColor);
    }
}

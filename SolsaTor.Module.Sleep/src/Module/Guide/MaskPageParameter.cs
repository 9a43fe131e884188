/*
 * Guide mask data: a list of entries, each holding a rectangle, content text, button text and a
 * placement defaulting to BottomLeft.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace SolsaTor.Module.Guide
{
	public class MaskPageParameters :List<MaskPageParameter>
	{
	}
    public class MaskPageParameter
    {
        public Rectangle Rect { get; set; }

		public string Content { get; set; }

        public RelativeOptions RelativeOptions { get; set; } = RelativeOptions.BottomLeft;

        public string ButtonText { get; set; }

    }
}

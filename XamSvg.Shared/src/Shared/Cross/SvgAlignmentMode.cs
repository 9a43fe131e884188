/*
 * Bit flags for alignment, where zero means top-left and Center sets both centering bits.
 */
using System;

namespace XamSvg.Shared.Cross
{
	[Flags]
	public enum SvgAlignmentMode
	{
		TopLeft = 0x00,
		CenterHorizontally = 0x01,
		CenterVertically = 0x02,
		Center = CenterHorizontally | CenterVertically
	}
}

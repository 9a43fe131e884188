/*
 * Plain enum of three fill modes with fixed values zero through two.
 */
namespace XamSvg.Shared.Cross
{
	public enum SvgFillMode
	{
		Fit = 0,
		Fill = 1,
		FitCrop = 2
	}
}

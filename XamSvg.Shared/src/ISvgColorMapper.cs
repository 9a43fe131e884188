/*
 * Contract that takes a CxColor and returns a mapped CxColor.
 */
using XamSvg.Shared.Cross;

namespace XamSvg
{
    public interface ISvgColorMapper
    {
        CxColor MapColor(CxColor pColor);
    }
}

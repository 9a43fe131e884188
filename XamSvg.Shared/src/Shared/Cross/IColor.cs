/*
 * Contract for an object whose color is set from one unsigned integer.
 */
namespace XamSvg.Shared.Cross
{
    public interface IColor
    {
        void SetColor(uint colorValue);
    }
}

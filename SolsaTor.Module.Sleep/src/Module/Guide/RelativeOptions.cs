namespace SolsaTor.Module.Guide
{
    /// <summary>
    /// Where a mask step's tip sits beside its target: the side first, then the edge of the target
    /// it lines up with (TopLeft is above the target, starting at its left edge).
    /// </summary>
    public enum RelativeOptions
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        LeftTop,
        LeftBottom,
        RightTop,
        RightBottom,
    }
}

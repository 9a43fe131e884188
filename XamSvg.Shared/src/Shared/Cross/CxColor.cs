/*
 * Represents a color as one packed 32-bit ARGB value, with alpha in the top byte and blue in the
 * lowest. Instances come from raw int or uint bits, four integer channels, normalized float or
 * double channels scaled by 255, or a hex string matched by a regular expression; every
 * channel-based path ends in SetARGB. Implicit conversions move freely between the struct and int
 * or uint, and WithAlpha swaps the top byte while keeping the low 24 bits.
 */
using System;
using System.Text.RegularExpressions;

namespace XamSvg.Shared.Cross
{

public struct CxColor : IComparable
{
    private const uint A_mask = 0xFF000000;
    internal const uint RgbMask = 0x00FFFFFF;
     
    public static Func<IColor> CreateColor;

    uint argb;

    public CxColor(int argb) : this((uint)argb) {}
    public CxColor(uint argb)
    {
        this.argb = argb;
    }

    /// <summary>
    /// argb is zeroed first because a struct constructor must assign every field before it may call
    /// an instance method such as SetARGB.
    /// </summary>
    public CxColor(int a, int r, int g, int b)
    {
        this.argb = 0;
        SetARGB(a, r, g, b);
    }

    static public CxColor Argb(int a, int r, int g, int b)
    {
        return new CxColor(a, r, g, b);
    }

    static public CxColor Argb(float a, float r, float g, float b)
    {
        // Scales 0..1 to 0..255 and rounds half up: 0.5 becomes 127.5 + 0.5, truncated to 128.
        // Values outside 0..1 are not clamped, so 1.2 gives 306, which overflows into the next
        // channel's bits in SetARGB.
        int ia = (int)(a * 255 + 0.5f);
        int ir = (int)(r * 255 + 0.5f);
        int ig = (int)(g * 255 + 0.5f);
        int ib = (int)(b * 255 + 0.5f);

        return new CxColor(ia, ir, ig, ib);
    }

    static public CxColor Argb(double a, double r, double g, double b)
    {
        int ia = (int)(a * 255 + 0.5);
        int ir = (int)(r * 255 + 0.5);
        int ig = (int)(g * 255 + 0.5);
        int ib = (int)(b * 255 + 0.5);

        return new CxColor(ia, ir, ig, ib);
    }

    static private Regex htmlColor = new Regex(Strings.StringTable.GetString161());
    static public bool IsHtmlColor(string aString)
    {
        return htmlColor.IsMatch(aString);
    }


    public CxColor(string htmlColor)
    {
        var result = CxColor.htmlColor.Match(htmlColor);
        var ag = result.Groups[Strings.StringTable.GetString159()];
        // An empty or absent alpha group leaves alpha at 255.
        var ab = ag != null && ag.Value.Length != 0;
        int alpha = ab ? System.Convert.ToByte(ag.Value, 16) : 255;
        int r = System.Convert.ToByte(result.Groups[Strings.StringTable.GetString131()].Value, 16);
        int g = System.Convert.ToByte(result.Groups[Strings.StringTable.GetString67()].Value, 16);
        int b = System.Convert.ToByte(result.Groups[Strings.StringTable.GetString21()].Value, 16);
        // When the whole input is shorter than six characters, each captured digit is doubled: F
        // (15) becomes (15 << 4) + 15 = 255, and 8 becomes 0x88. Alpha is doubled only when its
        // group was present.
        if(htmlColor.Length < 6)
        {
            if(ab) alpha = (alpha << 4) + alpha;
            r = (r << 4) + r;
            g = (g << 4) + g;
            b = (b << 4) + b;
        }
        this.argb = 0;
        SetARGB(alpha, r, g, b);
    }

    static public CxColor FromHtml(string htmlColor)
    {
        return new CxColor(htmlColor);
    }

    void SetARGB(int a, int r, int g, int b)
    {
        // Channels are shifted and ORed without masking, so each argument must be 0..255. With a =
        // 255 the int shift turns negative, and the cast to uint restores 0xFF000000.
        int rgb = ((a << 24) | (r << 16) | (g << 8) | (b));
        this.argb = (uint)rgb;
    }

    public static implicit operator int(CxColor color)
    {
        return (int)color.argb;
    }

    public static implicit operator uint(CxColor color)
    {
        return color.argb;
    }

    public static implicit operator CxColor(int argb)
    {
        return new CxColor(argb);
    }

    public static implicit operator CxColor(uint argb)
    {
        return new CxColor(argb);
    }

    public override int GetHashCode()
    {
        return (int) this.argb;
    }

    /// <summary>
    /// Accepts a boxed int or CxColor: unboxing a uint throws and is reported as 1. The
    /// result is inverted relative to the usual convention, returning 1 when the other value is
    /// larger.
    /// </summary>
    public int CompareTo(object obj)
    {
        if (null == obj)
            return 1;
        if (obj is CxColor)
            obj = (int)(CxColor)obj;

        try
        {
            var o = (int)obj;
            uint ou = (uint)o;
            return ou > argb ? 1 : ou == argb ? 0 : -1;
        }
        catch (Exception)
        {
            return 1;
        }
    }
    /// <summary>
    /// True for a boxed int or CxColor with the same bits; a boxed uint fails to unbox and
    /// compares unequal, even though GetHashCode is the same raw value.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (null == obj)
            return false;
        if (obj is CxColor)
            return ((CxColor)obj).argb == argb;

        try
        {
            int i = (int)obj;
            return i == (int) argb;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public override string ToString()
    {
        return string.Format(Strings.StringTable.GetString160(), argb);
    }

    
    /// <summary>
    /// Example: 0x80FF0000 masked with A_mask is 0x80000000, which shifts down to 0x80 (128).
    /// </summary>
    public byte Alpha { get { return (byte) ((argb & A_mask) >> 24); } }


}

public static class CxColorExtensions {
    public static CxColor WithAlpha(this CxColor color, byte alpha)
    {
        // Example: Red, 0xFF0000, with alpha 0x80 gives 0x80000000 | 0x00FF0000 = 0x80FF0000. Any
        // alpha already in color is discarded by RgbMask.
        return (CxColor) ((uint) alpha << 24) | ((uint) color & CxColor.RgbMask);
    }
}

}

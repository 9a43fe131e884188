/*
 * Maps string keys from the shared string table to packed 0xRRGGBB color values and exposes the
 * result as a read-only dictionary. Each color is also a public constant. The static constructor
 * pairs the constants with StringTable entries 12 through 158, in the order the constants are
 * declared, and then publishes the finished map through All in a single assignment. A second
 * builder, CreateColors, produces a separate dictionary from the same keys but computes each value
 * with Rgb from three channel bytes. Adding or removing a color therefore means editing the
 * constant list and both builder lists so that key indexes and order stay aligned.
 */
using System.Collections.Generic;

namespace XamSvg.Shared.Cross
{
    /// <summary>
    /// Has only static members, so there is no instance state; once the type is initialized, the
    /// same map stays in All for the rest of the run.
    /// </summary>
    public static class Colors
    {
        ///<summary>Gets a collection containing the predefined colors.</summary>
        public static IReadOnlyDictionary<string, uint> All;

        /// <summary>
        /// Each constant packs red, green and blue into the low 24 bits as 0xRRGGBB and leaves the
        /// top byte at zero; here red is 0xF0 (240), green 0xF8 (248) and blue 0xFF (255). Because
        /// these are const, callers get the number compiled into their own code, and reading one
        /// neither runs the static constructor nor touches All.
        /// </summary>
        public const uint Aliceblue = 0xF0F8FF;
        public const uint Antiquewhite = 0xFAEBD7;
        /// <summary>
        /// Aqua and Cyan hold the same value, 0x00FFFF (red 0, green 255, blue 255). A reverse
        /// search of All by value therefore finds two keys, and which one comes first depends on
        /// dictionary enumeration order, which is not guaranteed.
        /// </summary>
        public const uint Aqua = 0x00FFFF;
        public const uint Aquamarine = 0x7FFFD4;
        public const uint Azure = 0xF0FFFF;
        public const uint Beige = 0xF5F5DC;
        public const uint Bisque = 0xFFE4C4;
        /// <summary>
        /// Black is 0, the same as default(uint), so the out value from a failed TryGetValue on All
        /// looks identical to Black; check the returned bool rather than the value.
        /// </summary>
        public const uint Black = 0x000000;
        public const uint Blanchedalmond = 0xFFEBCD;
        public const uint Blue = 0x0000FF;
        public const uint Blueviolet = 0x8A2BE2;
        /// <summary>
        /// 0xA52A2A splits into red 165, green 42 and blue 42.
        /// </summary>
        public const uint Brown = 0xA52A2A;
        public const uint Burlywood = 0xDEB887;
        public const uint Cadetblue = 0x5F9EA0;
        public const uint Chartreuse = 0x7FFF00;
        public const uint Chocolate = 0xD2691E;
        public const uint Coral = 0xFF7F50;
        public const uint Cornflowerblue = 0x6495ED;
        public const uint Cornsilk = 0xFFF8DC;
        /// <summary>
        /// 0xDC143C splits into red 220, green 20 and blue 60.
        /// </summary>
        public const uint Crimson = 0xDC143C;
        public const uint Cyan = 0x00FFFF;
        public const uint Darkblue = 0x00008B;
        public const uint Darkcyan = 0x008B8B;
        public const uint Darkgoldenrod = 0xB8860B;
        /// <summary>
        /// Darkgray and Darkgrey share one value, 0xA9A9A9 (169 in each channel), and each gets its
        /// own dictionary entry; the other gray and grey pairs below follow the same pattern.
        /// </summary>
        public const uint Darkgray = 0xA9A9A9;
        public const uint Darkgreen = 0x006400;
        public const uint Darkgrey = 0xA9A9A9;
        public const uint Darkkhaki = 0xBDB76B;
        public const uint Darkmagenta = 0x8B008B;
        public const uint Darkolivegreen = 0x556B2F;
        public const uint Darkorange = 0xFF8C00;
        public const uint Darkorchid = 0x9932CC;
        public const uint Darkred = 0x8B0000;
        public const uint Darksalmon = 0xE9967A;
        public const uint Darkseagreen = 0x8FBC8F;
        public const uint Darkslateblue = 0x483D8B;
        /// <summary>
        /// Shares 0x2F4F4F with Darkslategrey on the next line, so both keys in All return the same
        /// number.
        /// </summary>
        public const uint Darkslategray = 0x2F4F4F;
        public const uint Darkslategrey = 0x2F4F4F;
        public const uint Darkturquoise = 0x00CED1;
        public const uint Darkviolet = 0x9400D3;
        public const uint Deeppink = 0xFF1493;
        public const uint Deepskyblue = 0x00BFFF;
        public const uint Dimgray = 0x696969;
        public const uint Dimgrey = 0x696969;
        public const uint Dodgerblue = 0x1E90FF;
        public const uint Firebrick = 0xB22222;
        public const uint Floralwhite = 0xFFFAF0;
        public const uint Forestgreen = 0x228B22;
        /// <summary>
        /// Fuchsia and Magenta share 0xFF00FF: full red and full blue, with no green.
        /// </summary>
        public const uint Fuchsia = 0xFF00FF;
        public const uint Gainsboro = 0xDCDCDC;
        public const uint Ghostwhite = 0xF8F8FF;
        public const uint Gold = 0xFFD700;
        public const uint Goldenrod = 0xDAA520;
        /// <summary>
        /// Gray is 0x808080, 128 in each channel, which is lower than Darkgray's 0xA9A9A9 (169).
        /// Alphabetical or name-based ordering does not follow numeric ordering.
        /// </summary>
        public const uint Gray = 0x808080;
        public const uint Grey = 0x808080;
        /// <summary>
        /// Green has only 0x80 (128) in the green channel. The full-intensity 0x00FF00 is Lime, so
        /// Green and Lime are distinct values.
        /// </summary>
        public const uint Green = 0x008000;
        public const uint Greenyellow = 0xADFF2F;
        public const uint Honeydew = 0xF0FFF0;
        public const uint Hotpink = 0xFF69B4;
        public const uint Indianred = 0xCD5C5C;
        public const uint Indigo = 0x4B0082;
        public const uint Ivory = 0xFFFFF0;
        public const uint Khaki = 0xF0E68C;
        public const uint Lavender = 0xE6E6FA;
        public const uint Lavenderblush = 0xFFF0F5;
        public const uint Lawngreen = 0x7CFC00;
        public const uint Lemonchiffon = 0xFFFACD;
        public const uint Lightblue = 0xADD8E6;
        public const uint Lightcoral = 0xF08080;
        public const uint Lightcyan = 0xE0FFFF;
        public const uint Lightgoldenrodyellow = 0xFAFAD2;
        public const uint Lightgray = 0xD3D3D3;
        public const uint Lightgreen = 0x90EE90;
        public const uint Lightgrey = 0xD3D3D3;
        public const uint Lightpink = 0xFFB6C1;
        public const uint Lightsalmon = 0xFFA07A;
        public const uint Lightseagreen = 0x20B2AA;
        public const uint Lightskyblue = 0x87CEFA;
        public const uint Lightslategray = 0x778899;
        public const uint Lightslategrey = 0x778899;
        public const uint Lightsteelblue = 0xB0C4DE;
        public const uint Lightyellow = 0xFFFFE0;
        /// <summary>
        /// 0x00FF00 sets only the green byte to its maximum, twice the 0x80 level stored in Green.
        /// </summary>
        public const uint Lime = 0x00FF00;
        public const uint Limegreen = 0x32CD32;
        public const uint Linen = 0xFAF0E6;
        public const uint Magenta = 0xFF00FF;
        /// <summary>
        /// 0x800000 puts 128 in red only; Navy, Purple, Teal and Olive below use the same 0x80
        /// level in other channel positions.
        /// </summary>
        public const uint Maroon = 0x800000;
        public const uint Mediumaquamarine = 0x66CDAA;
        public const uint Mediumblue = 0x0000CD;
        public const uint Mediumorchid = 0xBA55D3;
        public const uint Mediumpurple = 0x9370DB;
        public const uint Mediumseagreen = 0x3CB371;
        public const uint Mediumslateblue = 0x7B68EE;
        public const uint Mediumspringgreen = 0x00FA9A;
        public const uint Mediumturquoise = 0x48D1CC;
        public const uint Mediumvioletred = 0xC71585;
        public const uint Midnightblue = 0x191970;
        public const uint Mintcream = 0xF5FFFA;
        public const uint Mistyrose = 0xFFE4E1;
        public const uint Moccasin = 0xFFE4B5;
        public const uint Navajowhite = 0xFFDEAD;
        public const uint Navy = 0x000080;
        public const uint Oldlace = 0xFDF5E6;
        public const uint Olive = 0x808000;
        public const uint Olivedrab = 0x6B8E23;
        /// <summary>
        /// 0xFFA500 splits into red 255, green 165 and blue 0.
        /// </summary>
        public const uint Orange = 0xFFA500;
        public const uint Orangered = 0xFF4500;
        public const uint Orchid = 0xDA70D6;
        public const uint Palegoldenrod = 0xEEE8AA;
        public const uint Palegreen = 0x98FB98;
        public const uint Paleturquoise = 0xAFEEEE;
        public const uint Palevioletred = 0xDB7093;
        public const uint Papayawhip = 0xFFEFD5;
        public const uint Peachpuff = 0xFFDAB9;
        public const uint Peru = 0xCD853F;
        public const uint Pink = 0xFFC0CB;
        public const uint Plum = 0xDDA0DD;
        public const uint Powderblue = 0xB0E0E6;
        public const uint Purple = 0x800080;
        public const uint Red = 0xFF0000;
        public const uint Rosybrown = 0xBC8F8F;
        public const uint Royalblue = 0x4169E1;
        public const uint Saddlebrown = 0x8B4513;
        public const uint Salmon = 0xFA8072;
        public const uint Sandybrown = 0xF4A460;
        public const uint Seagreen = 0x2E8B57;
        public const uint Seashell = 0xFFF5EE;
        public const uint Sienna = 0xA0522D;
        /// <summary>
        /// 0xC0C0C0 is 192 in each channel, between Gray (128) and Lightgray (211).
        /// </summary>
        public const uint Silver = 0xC0C0C0;
        public const uint Skyblue = 0x87CEEB;
        public const uint Slateblue = 0x6A5ACD;
        /// <summary>
        /// Shares 0x708090 with Slategrey, another pair that maps two keys to one value.
        /// </summary>
        public const uint Slategray = 0x708090;
        public const uint Slategrey = 0x708090;
        public const uint Snow = 0xFFFAFA;
        public const uint Springgreen = 0x00FF7F;
        public const uint Steelblue = 0x4682B4;
        public const uint Tan = 0xD2B48C;
        public const uint Teal = 0x008080;
        public const uint Thistle = 0xD8BFD8;
        public const uint Tomato = 0xFF6347;
        public const uint Turquoise = 0x40E0D0;
        public const uint Violet = 0xEE82EE;
        public const uint Wheat = 0xF5DEB3;
        /// <summary>
        /// White, 0xFFFFFF, is the largest value here and still leaves the top byte zero. Wrapped
        /// as a CxColor, its Alpha reads 0, and WithAlpha(255) turns it into 0xFFFFFFFF.
        /// </summary>
        public const uint White = 0xFFFFFF;
        public const uint Whitesmoke = 0xF5F5F5;
        public const uint Yellow = 0xFFFF00;
        /// <summary>
        /// 0x9ACD32 splits into red 154, green 205 and blue 50. As the last constant, it pairs with
        /// GetString158, the highest string table index used here.
        /// </summary>
        public const uint Yellowgreen = 0x9ACD32;

        /// <summary>
        /// Runs once, before the first access to All, and the runtime does not run it twice
        /// concurrently. If any Add throws, for example ArgumentException when two table calls
        /// return equal keys or ArgumentNullException for a null key, the failure surfaces as
        /// TypeInitializationException, and later uses of All keep failing for the rest of the run.
        /// </summary>
        static Colors()
        {
            // Built in a local and assigned to All only at the end, so code reading All never sees
            // a partly filled map.
            var b = new Dictionary<string, uint>();
            // The string table index runs 12 higher than the constant's position. GetString12
            // pairs with the first constant, Aliceblue, and each following line steps both by one,
            // ending at GetString158 with Yellowgreen: 147 entries in all. Reusing an index on a
            // new line would throw on the duplicate key.
            b.Add(Strings.StringTable.GetString12(), Aliceblue);
            b.Add(Strings.StringTable.GetString13(), Antiquewhite);
            b.Add(Strings.StringTable.GetString14(), Aqua);
            b.Add(Strings.StringTable.GetString15(), Aquamarine);
            b.Add(Strings.StringTable.GetString16(), Azure);
            b.Add(Strings.StringTable.GetString17(), Beige);
            b.Add(Strings.StringTable.GetString18(), Bisque);
            b.Add(Strings.StringTable.GetString19(), Black);
            b.Add(Strings.StringTable.GetString20(), Blanchedalmond);
            b.Add(Strings.StringTable.GetString21(), Blue);
            b.Add(Strings.StringTable.GetString22(), Blueviolet);
            b.Add(Strings.StringTable.GetString23(), Brown);
            b.Add(Strings.StringTable.GetString24(), Burlywood);
            b.Add(Strings.StringTable.GetString25(), Cadetblue);
            b.Add(Strings.StringTable.GetString26(), Chartreuse);
            b.Add(Strings.StringTable.GetString27(), Chocolate);
            b.Add(Strings.StringTable.GetString28(), Coral);
            b.Add(Strings.StringTable.GetString29(), Cornflowerblue);
            b.Add(Strings.StringTable.GetString30(), Cornsilk);
            b.Add(Strings.StringTable.GetString31(), Crimson);
            // Cyan reuses Aqua's value under a different key. Dictionary only requires distinct
            // keys, so equal values are accepted.
            b.Add(Strings.StringTable.GetString32(), Cyan);
            b.Add(Strings.StringTable.GetString33(), Darkblue);
            b.Add(Strings.StringTable.GetString34(), Darkcyan);
            b.Add(Strings.StringTable.GetString35(), Darkgoldenrod);
            b.Add(Strings.StringTable.GetString36(), Darkgray);
            b.Add(Strings.StringTable.GetString37(), Darkgreen);
            // Added right after Darkgray with the same value. Both stay reachable because their
            // keys come from different table indexes, 37 and 38.
            b.Add(Strings.StringTable.GetString38(), Darkgrey);
            b.Add(Strings.StringTable.GetString39(), Darkkhaki);
            b.Add(Strings.StringTable.GetString40(), Darkmagenta);
            b.Add(Strings.StringTable.GetString41(), Darkolivegreen);
            b.Add(Strings.StringTable.GetString42(), Darkorange);
            b.Add(Strings.StringTable.GetString43(), Darkorchid);
            b.Add(Strings.StringTable.GetString44(), Darkred);
            b.Add(Strings.StringTable.GetString45(), Darksalmon);
            b.Add(Strings.StringTable.GetString46(), Darkseagreen);
            b.Add(Strings.StringTable.GetString47(), Darkslateblue);
            b.Add(Strings.StringTable.GetString48(), Darkslategray);
            b.Add(Strings.StringTable.GetString49(), Darkslategrey);
            b.Add(Strings.StringTable.GetString50(), Darkturquoise);
            b.Add(Strings.StringTable.GetString51(), Darkviolet);
            b.Add(Strings.StringTable.GetString52(), Deeppink);
            b.Add(Strings.StringTable.GetString53(), Deepskyblue);
            b.Add(Strings.StringTable.GetString54(), Dimgray);
            b.Add(Strings.StringTable.GetString55(), Dimgrey);
            b.Add(Strings.StringTable.GetString56(), Dodgerblue);
            b.Add(Strings.StringTable.GetString57(), Firebrick);
            b.Add(Strings.StringTable.GetString58(), Floralwhite);
            b.Add(Strings.StringTable.GetString59(), Forestgreen);
            b.Add(Strings.StringTable.GetString60(), Fuchsia);
            b.Add(Strings.StringTable.GetString61(), Gainsboro);
            b.Add(Strings.StringTable.GetString62(), Ghostwhite);
            b.Add(Strings.StringTable.GetString63(), Gold);
            b.Add(Strings.StringTable.GetString64(), Goldenrod);
            b.Add(Strings.StringTable.GetString65(), Gray);
            b.Add(Strings.StringTable.GetString66(), Grey);
            b.Add(Strings.StringTable.GetString67(), Green);
            b.Add(Strings.StringTable.GetString68(), Greenyellow);
            b.Add(Strings.StringTable.GetString69(), Honeydew);
            b.Add(Strings.StringTable.GetString70(), Hotpink);
            b.Add(Strings.StringTable.GetString71(), Indianred);
            b.Add(Strings.StringTable.GetString72(), Indigo);
            b.Add(Strings.StringTable.GetString73(), Ivory);
            b.Add(Strings.StringTable.GetString74(), Khaki);
            b.Add(Strings.StringTable.GetString75(), Lavender);
            b.Add(Strings.StringTable.GetString76(), Lavenderblush);
            b.Add(Strings.StringTable.GetString77(), Lawngreen);
            b.Add(Strings.StringTable.GetString78(), Lemonchiffon);
            b.Add(Strings.StringTable.GetString79(), Lightblue);
            b.Add(Strings.StringTable.GetString80(), Lightcoral);
            b.Add(Strings.StringTable.GetString81(), Lightcyan);
            b.Add(Strings.StringTable.GetString82(), Lightgoldenrodyellow);
            b.Add(Strings.StringTable.GetString83(), Lightgray);
            b.Add(Strings.StringTable.GetString84(), Lightgreen);
            b.Add(Strings.StringTable.GetString85(), Lightgrey);
            b.Add(Strings.StringTable.GetString86(), Lightpink);
            b.Add(Strings.StringTable.GetString87(), Lightsalmon);
            b.Add(Strings.StringTable.GetString88(), Lightseagreen);
            b.Add(Strings.StringTable.GetString89(), Lightskyblue);
            b.Add(Strings.StringTable.GetString90(), Lightslategray);
            b.Add(Strings.StringTable.GetString91(), Lightslategrey);
            b.Add(Strings.StringTable.GetString92(), Lightsteelblue);
            b.Add(Strings.StringTable.GetString93(), Lightyellow);
            b.Add(Strings.StringTable.GetString94(), Lime);
            b.Add(Strings.StringTable.GetString95(), Limegreen);
            b.Add(Strings.StringTable.GetString96(), Linen);
            b.Add(Strings.StringTable.GetString97(), Magenta);
            b.Add(Strings.StringTable.GetString98(), Maroon);
            b.Add(Strings.StringTable.GetString99(), Mediumaquamarine);
            b.Add(Strings.StringTable.GetString100(), Mediumblue);
            b.Add(Strings.StringTable.GetString101(), Mediumorchid);
            b.Add(Strings.StringTable.GetString102(), Mediumpurple);
            b.Add(Strings.StringTable.GetString103(), Mediumseagreen);
            b.Add(Strings.StringTable.GetString104(), Mediumslateblue);
            b.Add(Strings.StringTable.GetString105(), Mediumspringgreen);
            b.Add(Strings.StringTable.GetString106(), Mediumturquoise);
            b.Add(Strings.StringTable.GetString107(), Mediumvioletred);
            b.Add(Strings.StringTable.GetString108(), Midnightblue);
            b.Add(Strings.StringTable.GetString109(), Mintcream);
            b.Add(Strings.StringTable.GetString110(), Mistyrose);
            b.Add(Strings.StringTable.GetString111(), Moccasin);
            b.Add(Strings.StringTable.GetString112(), Navajowhite);
            b.Add(Strings.StringTable.GetString113(), Navy);
            b.Add(Strings.StringTable.GetString114(), Oldlace);
            b.Add(Strings.StringTable.GetString115(), Olive);
            b.Add(Strings.StringTable.GetString116(), Olivedrab);
            b.Add(Strings.StringTable.GetString117(), Orange);
            b.Add(Strings.StringTable.GetString118(), Orangered);
            b.Add(Strings.StringTable.GetString119(), Orchid);
            b.Add(Strings.StringTable.GetString120(), Palegoldenrod);
            b.Add(Strings.StringTable.GetString121(), Palegreen);
            b.Add(Strings.StringTable.GetString122(), Paleturquoise);
            b.Add(Strings.StringTable.GetString123(), Palevioletred);
            b.Add(Strings.StringTable.GetString124(), Papayawhip);
            b.Add(Strings.StringTable.GetString125(), Peachpuff);
            b.Add(Strings.StringTable.GetString126(), Peru);
            b.Add(Strings.StringTable.GetString127(), Pink);
            b.Add(Strings.StringTable.GetString128(), Plum);
            b.Add(Strings.StringTable.GetString129(), Powderblue);
            b.Add(Strings.StringTable.GetString130(), Purple);
            b.Add(Strings.StringTable.GetString131(), Red);
            b.Add(Strings.StringTable.GetString132(), Rosybrown);
            b.Add(Strings.StringTable.GetString133(), Royalblue);
            b.Add(Strings.StringTable.GetString134(), Saddlebrown);
            b.Add(Strings.StringTable.GetString135(), Salmon);
            b.Add(Strings.StringTable.GetString136(), Sandybrown);
            b.Add(Strings.StringTable.GetString137(), Seagreen);
            b.Add(Strings.StringTable.GetString138(), Seashell);
            b.Add(Strings.StringTable.GetString139(), Sienna);
            b.Add(Strings.StringTable.GetString140(), Silver);
            b.Add(Strings.StringTable.GetString141(), Skyblue);
            b.Add(Strings.StringTable.GetString142(), Slateblue);
            b.Add(Strings.StringTable.GetString143(), Slategray);
            b.Add(Strings.StringTable.GetString144(), Slategrey);
            b.Add(Strings.StringTable.GetString145(), Snow);
            b.Add(Strings.StringTable.GetString146(), Springgreen);
            b.Add(Strings.StringTable.GetString147(), Steelblue);
            b.Add(Strings.StringTable.GetString148(), Tan);
            b.Add(Strings.StringTable.GetString149(), Teal);
            b.Add(Strings.StringTable.GetString150(), Thistle);
            b.Add(Strings.StringTable.GetString151(), Tomato);
            b.Add(Strings.StringTable.GetString152(), Turquoise);
            b.Add(Strings.StringTable.GetString153(), Violet);
            b.Add(Strings.StringTable.GetString154(), Wheat);
            b.Add(Strings.StringTable.GetString155(), White);
            b.Add(Strings.StringTable.GetString156(), Whitesmoke);
            b.Add(Strings.StringTable.GetString157(), Yellow);
            b.Add(Strings.StringTable.GetString158(), Yellowgreen);
            // Stores the finished dictionary behind its read-only interface; from here on, nothing
            // in this class modifies it.
            All = b;
        }

        internal static void IterateColors()
        {
            var b = CreateColors();
            foreach (var f in b)
            { }

            foreach (var f in b)
            { }
        }

        /// <summary>
        /// Packs three channel values into 0xRRGGBB. For example, Rgb(0xF0, 0xF8, 0xFF) shifts 0xF0
        /// to 0xF00000 and 0xF8 to 0xF800, then ORs in 0xFF to give 0xF0F8FF, the same number as
        /// Aliceblue. No input is masked to 8 bits, so a channel above 0xFF spills into its
        /// neighbour: Rgb(0x100, 0, 0) yields 0x1000000, which lands in the byte CxColor reads as
        /// alpha.
        /// </summary>
        static uint Rgb(uint b, uint c, uint d)
        {
            return (b << 16) | (c << 8) | d;
        }

        static string Capitalize(this string b)
        {
            return (b[0].ToString() ?? Strings.StringTable.GetString11()).ToUpper() + b.Substring(1);
        }

        /// <summary>
        /// Returns a new dictionary on each call, independent of All, so changes to it do not reach
        /// the shared map. Keys come from the same StringTable calls as the static constructor, in
        /// the same order. Values, however, are computed by Rgb at run time from channel triples
        /// rather than read from the constants, so a triple typed differently from its constant
        /// would make the two maps disagree without any error.
        /// </summary>
        static Dictionary<string, uint> CreateColors()
        {
            var b = new Dictionary<string, uint>();
            // Rgb(0xF0, 0xF8, 0xFF) evaluates to 0xF0F8FF, matching the Aliceblue constant that is
            // paired with the same key in the static constructor.
            b.Add(Strings.StringTable.GetString12(), Rgb(0xF0, 0xF8, 0xFF));
            b.Add(Strings.StringTable.GetString13(), Rgb(0xFA, 0xEB, 0xD7));
            b.Add(Strings.StringTable.GetString14(), Rgb(0x00, 0xFF, 0xFF));
            b.Add(Strings.StringTable.GetString15(), Rgb(0x7F, 0xFF, 0xD4));
            b.Add(Strings.StringTable.GetString16(), Rgb(0xF0, 0xFF, 0xFF));
            b.Add(Strings.StringTable.GetString17(), Rgb(0xF5, 0xF5, 0xDC));
            b.Add(Strings.StringTable.GetString18(), Rgb(0xFF, 0xE4, 0xC4));
            b.Add(Strings.StringTable.GetString19(), Rgb(0x00, 0x00, 0x00));
            b.Add(Strings.StringTable.GetString20(), Rgb(0xFF, 0xEB, 0xCD));
            b.Add(Strings.StringTable.GetString21(), Rgb(0x00, 0x00, 0xFF));
            b.Add(Strings.StringTable.GetString22(), Rgb(0x8A, 0x2B, 0xE2));
            b.Add(Strings.StringTable.GetString23(), Rgb(0xA5, 0x2A, 0x2A));
            b.Add(Strings.StringTable.GetString24(), Rgb(0xDE, 0xB8, 0x87));
            b.Add(Strings.StringTable.GetString25(), Rgb(0x5F, 0x9E, 0xA0));
            b.Add(Strings.StringTable.GetString26(), Rgb(0x7F, 0xFF, 0x00));
            b.Add(Strings.StringTable.GetString27(), Rgb(0xD2, 0x69, 0x1E));
            b.Add(Strings.StringTable.GetString28(), Rgb(0xFF, 0x7F, 0x50));
            b.Add(Strings.StringTable.GetString29(), Rgb(0x64, 0x95, 0xED));
            b.Add(Strings.StringTable.GetString30(), Rgb(0xFF, 0xF8, 0xDC));
            b.Add(Strings.StringTable.GetString31(), Rgb(0xDC, 0x14, 0x3C));
            // Cyan's triple (0x00, 0xFF, 0xFF) repeats Aqua's. As in the static constructor, the
            // duplicate value is allowed because the key differs.
            b.Add(Strings.StringTable.GetString32(), Rgb(0x00, 0xFF, 0xFF));
            b.Add(Strings.StringTable.GetString33(), Rgb(0x00, 0x00, 0x8B));
            b.Add(Strings.StringTable.GetString34(), Rgb(0x00, 0x8B, 0x8B));
            b.Add(Strings.StringTable.GetString35(), Rgb(0xB8, 0x86, 0x0B));
            b.Add(Strings.StringTable.GetString36(), Rgb(0xA9, 0xA9, 0xA9));
            b.Add(Strings.StringTable.GetString37(), Rgb(0x00, 0x64, 0x00));
            b.Add(Strings.StringTable.GetString38(), Rgb(0xA9, 0xA9, 0xA9));
            b.Add(Strings.StringTable.GetString39(), Rgb(0xBD, 0xB7, 0x6B));
            b.Add(Strings.StringTable.GetString40(), Rgb(0x8B, 0x00, 0x8B));
            b.Add(Strings.StringTable.GetString41(), Rgb(0x55, 0x6B, 0x2F));
            b.Add(Strings.StringTable.GetString42(), Rgb(0xFF, 0x8C, 0x00));
            b.Add(Strings.StringTable.GetString43(), Rgb(0x99, 0x32, 0xCC));
            b.Add(Strings.StringTable.GetString44(), Rgb(0x8B, 0x00, 0x00));
            b.Add(Strings.StringTable.GetString45(), Rgb(0xE9, 0x96, 0x7A));
            b.Add(Strings.StringTable.GetString46(), Rgb(0x8F, 0xBC, 0x8F));
            b.Add(Strings.StringTable.GetString47(), Rgb(0x48, 0x3D, 0x8B));
            b.Add(Strings.StringTable.GetString48(), Rgb(0x2F, 0x4F, 0x4F));
            b.Add(Strings.StringTable.GetString49(), Rgb(0x2F, 0x4F, 0x4F));
            b.Add(Strings.StringTable.GetString50(), Rgb(0x00, 0xCE, 0xD1));
            b.Add(Strings.StringTable.GetString51(), Rgb(0x94, 0x00, 0xD3));
            b.Add(Strings.StringTable.GetString52(), Rgb(0xFF, 0x14, 0x93));
            b.Add(Strings.StringTable.GetString53(), Rgb(0x00, 0xBF, 0xFF));
            b.Add(Strings.StringTable.GetString54(), Rgb(0x69, 0x69, 0x69));
            b.Add(Strings.StringTable.GetString55(), Rgb(0x69, 0x69, 0x69));
            b.Add(Strings.StringTable.GetString56(), Rgb(0x1E, 0x90, 0xFF));
            b.Add(Strings.StringTable.GetString57(), Rgb(0xB2, 0x22, 0x22));
            b.Add(Strings.StringTable.GetString58(), Rgb(0xFF, 0xFA, 0xF0));
            b.Add(Strings.StringTable.GetString59(), Rgb(0x22, 0x8B, 0x22));
            b.Add(Strings.StringTable.GetString60(), Rgb(0xFF, 0x00, 0xFF));
            b.Add(Strings.StringTable.GetString61(), Rgb(0xDC, 0xDC, 0xDC));
            b.Add(Strings.StringTable.GetString62(), Rgb(0xF8, 0xF8, 0xFF));
            b.Add(Strings.StringTable.GetString63(), Rgb(0xFF, 0xD7, 0x00));
            b.Add(Strings.StringTable.GetString64(), Rgb(0xDA, 0xA5, 0x20));
            // Gray and Grey both get Rgb(0x80, 0x80, 0x80), which is 0x808080.
            b.Add(Strings.StringTable.GetString65(), Rgb(0x80, 0x80, 0x80));
            b.Add(Strings.StringTable.GetString66(), Rgb(0x80, 0x80, 0x80));
            b.Add(Strings.StringTable.GetString67(), Rgb(0x00, 0x80, 0x00));
            b.Add(Strings.StringTable.GetString68(), Rgb(0xAD, 0xFF, 0x2F));
            b.Add(Strings.StringTable.GetString69(), Rgb(0xF0, 0xFF, 0xF0));
            b.Add(Strings.StringTable.GetString70(), Rgb(0xFF, 0x69, 0xB4));
            b.Add(Strings.StringTable.GetString71(), Rgb(0xCD, 0x5C, 0x5C));
            b.Add(Strings.StringTable.GetString72(), Rgb(0x4B, 0x00, 0x82));
            b.Add(Strings.StringTable.GetString73(), Rgb(0xFF, 0xFF, 0xF0));
            b.Add(Strings.StringTable.GetString74(), Rgb(0xF0, 0xE6, 0x8C));
            b.Add(Strings.StringTable.GetString75(), Rgb(0xE6, 0xE6, 0xFA));
            b.Add(Strings.StringTable.GetString76(), Rgb(0xFF, 0xF0, 0xF5));
            b.Add(Strings.StringTable.GetString77(), Rgb(0x7C, 0xFC, 0x00));
            b.Add(Strings.StringTable.GetString78(), Rgb(0xFF, 0xFA, 0xCD));
            b.Add(Strings.StringTable.GetString79(), Rgb(0xAD, 0xD8, 0xE6));
            b.Add(Strings.StringTable.GetString80(), Rgb(0xF0, 0x80, 0x80));
            b.Add(Strings.StringTable.GetString81(), Rgb(0xE0, 0xFF, 0xFF));
            b.Add(Strings.StringTable.GetString82(), Rgb(0xFA, 0xFA, 0xD2));
            b.Add(Strings.StringTable.GetString83(), Rgb(0xD3, 0xD3, 0xD3));
            b.Add(Strings.StringTable.GetString84(), Rgb(0x90, 0xEE, 0x90));
            // Lightgrey repeats Lightgray's triple (0xD3, 0xD3, 0xD3), giving 0xD3D3D3, or 211 in
            // each channel.
            b.Add(Strings.StringTable.GetString85(), Rgb(0xD3, 0xD3, 0xD3));
            b.Add(Strings.StringTable.GetString86(), Rgb(0xFF, 0xB6, 0xC1));
            b.Add(Strings.StringTable.GetString87(), Rgb(0xFF, 0xA0, 0x7A));
            b.Add(Strings.StringTable.GetString88(), Rgb(0x20, 0xB2, 0xAA));
            b.Add(Strings.StringTable.GetString89(), Rgb(0x87, 0xCE, 0xFA));
            b.Add(Strings.StringTable.GetString90(), Rgb(0x77, 0x88, 0x99));
            b.Add(Strings.StringTable.GetString91(), Rgb(0x77, 0x88, 0x99));
            b.Add(Strings.StringTable.GetString92(), Rgb(0xB0, 0xC4, 0xDE));
            b.Add(Strings.StringTable.GetString93(), Rgb(0xFF, 0xFF, 0xE0));
            b.Add(Strings.StringTable.GetString94(), Rgb(0x00, 0xFF, 0x00));
            b.Add(Strings.StringTable.GetString95(), Rgb(0x32, 0xCD, 0x32));
            b.Add(Strings.StringTable.GetString96(), Rgb(0xFA, 0xF0, 0xE6));
            b.Add(Strings.StringTable.GetString97(), Rgb(0xFF, 0x00, 0xFF));
            b.Add(Strings.StringTable.GetString98(), Rgb(0x80, 0x00, 0x00));
            b.Add(Strings.StringTable.GetString99(), Rgb(0x66, 0xCD, 0xAA));
            b.Add(Strings.StringTable.GetString100(), Rgb(0x00, 0x00, 0xCD));
            b.Add(Strings.StringTable.GetString101(), Rgb(0xBA, 0x55, 0xD3));
            b.Add(Strings.StringTable.GetString102(), Rgb(0x93, 0x70, 0xDB));
            b.Add(Strings.StringTable.GetString103(), Rgb(0x3C, 0xB3, 0x71));
            b.Add(Strings.StringTable.GetString104(), Rgb(0x7B, 0x68, 0xEE));
            b.Add(Strings.StringTable.GetString105(), Rgb(0x00, 0xFA, 0x9A));
            b.Add(Strings.StringTable.GetString106(), Rgb(0x48, 0xD1, 0xCC));
            b.Add(Strings.StringTable.GetString107(), Rgb(0xC7, 0x15, 0x85));
            b.Add(Strings.StringTable.GetString108(), Rgb(0x19, 0x19, 0x70));
            b.Add(Strings.StringTable.GetString109(), Rgb(0xF5, 0xFF, 0xFA));
            b.Add(Strings.StringTable.GetString110(), Rgb(0xFF, 0xE4, 0xE1));
            b.Add(Strings.StringTable.GetString111(), Rgb(0xFF, 0xE4, 0xB5));
            b.Add(Strings.StringTable.GetString112(), Rgb(0xFF, 0xDE, 0xAD));
            b.Add(Strings.StringTable.GetString113(), Rgb(0x00, 0x00, 0x80));
            b.Add(Strings.StringTable.GetString114(), Rgb(0xFD, 0xF5, 0xE6));
            b.Add(Strings.StringTable.GetString115(), Rgb(0x80, 0x80, 0x00));
            b.Add(Strings.StringTable.GetString116(), Rgb(0x6B, 0x8E, 0x23));
            b.Add(Strings.StringTable.GetString117(), Rgb(0xFF, 0xA5, 0x00));
            b.Add(Strings.StringTable.GetString118(), Rgb(0xFF, 0x45, 0x00));
            b.Add(Strings.StringTable.GetString119(), Rgb(0xDA, 0x70, 0xD6));
            b.Add(Strings.StringTable.GetString120(), Rgb(0xEE, 0xE8, 0xAA));
            b.Add(Strings.StringTable.GetString121(), Rgb(0x98, 0xFB, 0x98));
            b.Add(Strings.StringTable.GetString122(), Rgb(0xAF, 0xEE, 0xEE));
            b.Add(Strings.StringTable.GetString123(), Rgb(0xDB, 0x70, 0x93));
            b.Add(Strings.StringTable.GetString124(), Rgb(0xFF, 0xEF, 0xD5));
            b.Add(Strings.StringTable.GetString125(), Rgb(0xFF, 0xDA, 0xB9));
            b.Add(Strings.StringTable.GetString126(), Rgb(0xCD, 0x85, 0x3F));
            b.Add(Strings.StringTable.GetString127(), Rgb(0xFF, 0xC0, 0xCB));
            b.Add(Strings.StringTable.GetString128(), Rgb(0xDD, 0xA0, 0xDD));
            b.Add(Strings.StringTable.GetString129(), Rgb(0xB0, 0xE0, 0xE6));
            b.Add(Strings.StringTable.GetString130(), Rgb(0x80, 0x00, 0x80));
            // Rgb(0xFF, 0x00, 0x00) gives 0xFF0000: red in the top byte of the 24 bits, with green
            // and blue zero.
            b.Add(Strings.StringTable.GetString131(), Rgb(0xFF, 0x00, 0x00));
            b.Add(Strings.StringTable.GetString132(), Rgb(0xBC, 0x8F, 0x8F));
            b.Add(Strings.StringTable.GetString133(), Rgb(0x41, 0x69, 0xE1));
            b.Add(Strings.StringTable.GetString134(), Rgb(0x8B, 0x45, 0x13));
            b.Add(Strings.StringTable.GetString135(), Rgb(0xFA, 0x80, 0x72));
            b.Add(Strings.StringTable.GetString136(), Rgb(0xF4, 0xA4, 0x60));
            b.Add(Strings.StringTable.GetString137(), Rgb(0x2E, 0x8B, 0x57));
            b.Add(Strings.StringTable.GetString138(), Rgb(0xFF, 0xF5, 0xEE));
            b.Add(Strings.StringTable.GetString139(), Rgb(0xA0, 0x52, 0x2D));
            b.Add(Strings.StringTable.GetString140(), Rgb(0xC0, 0xC0, 0xC0));
            b.Add(Strings.StringTable.GetString141(), Rgb(0x87, 0xCE, 0xEB));
            b.Add(Strings.StringTable.GetString142(), Rgb(0x6A, 0x5A, 0xCD));
            // Slategray and Slategrey on these two lines both produce 0x708090.
            b.Add(Strings.StringTable.GetString143(), Rgb(0x70, 0x80, 0x90));
            b.Add(Strings.StringTable.GetString144(), Rgb(0x70, 0x80, 0x90));
            b.Add(Strings.StringTable.GetString145(), Rgb(0xFF, 0xFA, 0xFA));
            b.Add(Strings.StringTable.GetString146(), Rgb(0x00, 0xFF, 0x7F));
            b.Add(Strings.StringTable.GetString147(), Rgb(0x46, 0x82, 0xB4));
            b.Add(Strings.StringTable.GetString148(), Rgb(0xD2, 0xB4, 0x8C));
            b.Add(Strings.StringTable.GetString149(), Rgb(0x00, 0x80, 0x80));
            b.Add(Strings.StringTable.GetString150(), Rgb(0xD8, 0xBF, 0xD8));
            b.Add(Strings.StringTable.GetString151(), Rgb(0xFF, 0x63, 0x47));
            b.Add(Strings.StringTable.GetString152(), Rgb(0x40, 0xE0, 0xD0));
            b.Add(Strings.StringTable.GetString153(), Rgb(0xEE, 0x82, 0xEE));
            b.Add(Strings.StringTable.GetString154(), Rgb(0xF5, 0xDE, 0xB3));
            // White's triple gives 0xFFFFFF, the largest value Rgb can produce when each input
            // stays within one byte.
            b.Add(Strings.StringTable.GetString155(), Rgb(0xFF, 0xFF, 0xFF));
            b.Add(Strings.StringTable.GetString156(), Rgb(0xF5, 0xF5, 0xF5));
            b.Add(Strings.StringTable.GetString157(), Rgb(0xFF, 0xFF, 0x00));
            b.Add(Strings.StringTable.GetString158(), Rgb(0x9A, 0xCD, 0x32));

            // The caller owns the returned dictionary; this class keeps no reference to it.
            return b;
        }
    }
}

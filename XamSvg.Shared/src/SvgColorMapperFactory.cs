using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using XamSvg.Shared.Cross;

namespace XamSvg
{
    public static class SvgColorMapperFactory
    {
        /// <summary>
        /// Wraps a caller-supplied function; every color is passed through it without caching.
        /// </summary>
        class DelegateColorMapper : ISvgColorMapper
        {
            readonly Func<CxColor, CxColor> mapper;
            public DelegateColorMapper (Func<CxColor, CxColor> mapper)
            {
                this.mapper = mapper;
            }
            public CxColor MapColor (CxColor c)
            {
                return mapper (c);
            }
        }

        /// <summary>
        /// Gets the mapper.
        /// </summary>
        /// <returns>The mapper.</returns>
        /// <param name="mapper">Mapper.</param>
        public static ISvgColorMapper FromFunc (Func<CxColor, CxColor> mapper)
        {
            return new DelegateColorMapper (mapper);
        }
        /// <summary>
        /// Gets the mapper.
        /// </summary>
        /// <returns>The mapper.</returns>
        /// <param name="mapper">Mapper color.</param>
        public static ISvgColorMapper FromDic (Dictionary<CxColor, CxColor> mapper)
            => new DictionaryColorMapper (mapper);

        /// <summary>
        /// Gets the mapper.
        /// </summary>
        /// <returns>The mapper.</returns>
        /// <param name="mapperHtml">Mapper color.</param>
        public static DictionaryColorMapper FromDic (Dictionary<string, string> mapperHtml)
            => new DictionaryColorMapper (mapperHtml.Select (k => new KeyValuePair<CxColor, CxColor> (CxColor.FromHtml (k.Key), CxColor.FromHtml (k.Value))).ToDictionary (k => k.Key, k => k.Value));

        /// <summary>
        /// Gets the mapper.
        /// </summary>
        /// <returns>The mapper.</returns>
        /// <param name="sMapping">SMapping.</param>
        public static DictionaryColorMapper FromString (string sMapping)
        {
            // Blank or null input gives a null mapper rather than an empty one.
            if (string.IsNullOrWhiteSpace (sMapping))
            {
                return null;
            }
            return FromDic (
                sMapping
                    .Split(new char[]{';', ','}, StringSplitOptions.RemoveEmptyEntries)
                    .Select (t => new { t, kv = t.Split (new [] { "=", ":" }, 2, StringSplitOptions.None) })
                    .Where (o => o.kv.Length == 2)
                    .Select (o => o.kv)
                    .ToDictionary (k => k[0].Trim().TrimStart ('#'), k => k[1].Trim().TrimStart ('#')));
        }

        /// <summary>
        /// Dictionary color mapper.
        /// </summary>
        public class DictionaryColorMapper : ISvgColorMapper
        {
            /// <summary>
            /// Colors are stored as their packed uint value, so lookup compares exact channel
            /// values including alpha.
            /// </summary>
            readonly IReadOnlyDictionary<uint, uint>? mapper;
            /// <summary>
            /// Gets the mapper.
            /// </summary>
            /// <value>The mapper.</value>
            public IReadOnlyDictionary<uint, uint>? Mapper => mapper;

            /// <summary>
            /// Initializes a new instance of the <see cref="T:XamSvg.SvgColorMapperFactory.DictionaryColorMapper"/> class.
            /// </summary>
            public DictionaryColorMapper ()
            {
                this.mapper = new Dictionary<uint, uint> ();
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="T:XamSvg.SvgColorMapperFactory.DictionaryColorMapper"/> class.
            /// </summary>
            /// <param name="mapperColor">Mapper color.</param>
            public DictionaryColorMapper (Dictionary<CxColor, CxColor> mapperColor)
            {
                this.mapper = mapperColor.ToDictionary (k => (uint)k.Key, k => (uint)k.Value);
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="T:XamSvg.SvgColorMapperFactory.DictionaryColorMapper"/> class.
            /// </summary>
            /// <param name="mapperColor">Mapper color.</param>
            public DictionaryColorMapper (IReadOnlyDictionary<Color, Color> mapperColor)
            {
                // System.Drawing colors are keyed by their ARGB value, so named and unnamed colors
                // with the same channels match.
                this.mapper = mapperColor.ToDictionary (k => (uint)k.Key.ToArgb(), k => (uint)k.Value.ToArgb());
            }

            /// <summary>
            /// Maps the color.
            /// </summary>
            /// <returns>The color.</returns>
            /// <param name="c">C.</param>
            public CxColor MapColor (CxColor c)
            {
                if (!Mapper.TryGetValue ((uint)c, out uint v))
                {
                    // Colors without an entry are returned unchanged.
                    return c;
                }
                return (CxColor)v;
            }
        }

    }
}

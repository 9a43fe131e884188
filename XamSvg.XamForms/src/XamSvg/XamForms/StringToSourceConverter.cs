/*
 * Converts XAML strings into SVG sources and color mappers, and keeps a bindable list of
 * old-to-new color pairs in step with the dictionary mapper that answers MapColor. Editing the
 * collection rebuilds the mapper from its items. Building from a scheme string goes the other way:
 * the string is parsed into a mapper, and the list is refilled from it.
 */
using System;
using System.Linq;
using XamSvg.Shared;
using XamSvg.Shared.Cross;
using Xamarin.Forms;
using Svg.Platform;
using XamSvg.Platform;
namespace XamSvg.XamForms
{
    public class StringToSourceConverter : TypeConverter
    {
        public override bool CanConvertFrom(Type sourceType) => sourceType == typeof(string);
        /// <summary>
        /// The whole string, scheme included, is handed to SvgSource.FromSchemeString to choose and
        /// build the source.
        /// </summary>
        public override object? ConvertFromInvariantString(string? value) => SvgSource.FromSchemeString(value);
    }

    public class StringToSvgColorMapperConverter : TypeConverter
    {
        public override bool CanConvertFrom(Type sourceType) => sourceType == typeof(string);
        /// <summary>
        /// Strings from XAML become a ColorMappings through its scheme-string constructor.
        /// </summary>
        public override object? ConvertFromInvariantString(string value) => new ColorMappings(value);
    }

    public class ColorMapping : BindableObject
    {
        public static readonly BindableProperty OldColorProperty = BindableProperty.Create(nameof(OldColor), typeof(Color), typeof(ColorMapping), Color.Default);
        public static readonly BindableProperty NewColorProperty = BindableProperty.Create(nameof(NewColor), typeof(Color), typeof(ColorMapping), Color.Default);

        public Color OldColor
        {
            get => (Color)GetValue(OldColorProperty);
            set => SetValue(OldColorProperty, value);
        }

        public Color NewColor
        {
            get => (Color)GetValue(NewColorProperty);
            set => SetValue(NewColorProperty, value);
        }
    }
    public class ColorMappings : System.Collections.ObjectModel.ObservableCollection<ColorMapping>, ISvgColorMapper
    {
        SvgColorMapperFactory.DictionaryColorMapper? _mapper;
        private bool _lock;

        /// <summary>
        /// With no mapper set, such as a new empty collection, every color maps to itself.
        /// </summary>
        public CxColor MapColor(CxColor pColor) => _mapper?.MapColor(pColor) ?? pColor;

        protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            if (!_lock)
            {
                // Every change rebuilds the mapper from all items, so two items with the same
                // OldColor make ToDictionary throw.
                SetMapper(new SvgColorMapperFactory.DictionaryColorMapper(this.ToDictionary(x => (System.Drawing.Color)x.OldColor, x => (System.Drawing.Color)x.NewColor)), false);
            }
        }

        private void SetMapper(SvgColorMapperFactory.DictionaryColorMapper? pMapper, bool pEliminateMappings)
        {
            // The lock stops the item changes below from re-entering OnCollectionChanged and
            // rebuilding the mapper; finally releases it even if a step throws.
            _lock = true;
            try
            { 
                _mapper = pMapper;

                // When set, the items are replaced by the mapper's pairs so the list mirrors the
                // parsed string.
                if (pEliminateMappings)
                {
                    Clear();
                    if (pMapper is not null)
                    {
                        var newItems = _mapper!.Mapper.Select(x => new ColorMapping() { OldColor = Color.FromUint(x.Key), NewColor = Color.FromUint(x.Value) }).ToList();
                        ((System.Collections.Generic.List<ColorMapping>)this.Items).AddRange(newItems);
                        OnCollectionChanged(new (System.Collections.Specialized.NotifyCollectionChangedAction.Add, newItems, 0));
                    }
                }
            }
            finally
            { 
                _lock = false;
            }
         }

        public static implicit operator ColorMappings(string schemeString) => new ColorMappings(schemeString);

        public ColorMappings()
        {
        }

        public ColorMappings(string schemeString)
        {
            SetMapper(SvgColorMapperFactory.FromString(schemeString), true);
        }
    }
}
